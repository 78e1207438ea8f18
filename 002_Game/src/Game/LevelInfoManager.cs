/*
 * Keeps per-level best star count and completion count in memory, keyed by level Guid, and
 * persists the whole set to Preferences as a single string after every change.
 */
namespace TouchGame.Game;

internal class LevelInfoManager
{
    public static LevelInfoManager Instance = new LevelInfoManager();

    public class LevelInfo
    {
	public int Stars { get; set; }
	public int CompletedCount { get; set; }
    }

    private const string DataKey = "LEVELINFO_SETTINGS";

    private Dictionary<Guid, LevelInfo> _levelInfoDictionary = new Dictionary<Guid, LevelInfo>();

    private LevelInfoManager()
    {
	string values = Preferences.Get(DataKey, string.Empty);
	if (!string.IsNullOrWhiteSpace(values))
	{
	    // The saved string always ends with '#', so the last token is empty; it fails the
	    // three-field check and is skipped, as are malformed records.
	    var tokens = values.Split('#');
	    foreach (var token in tokens)
	    {
		var fields = token.Split('¤');
		if (fields.Length == 3
		    && Guid.TryParse(fields[0], out Guid levelId)
		    && int.TryParse(fields[1], out int stars)
		    && int.TryParse(fields[2], out int completedCount))
		{
		    _levelInfoDictionary.Add(levelId, new LevelInfo() { Stars = stars, CompletedCount = completedCount });
		}
	    }
	}
    }

    public void LevelCompleted(Guid levelId, int stars)
    {
	if (!_levelInfoDictionary.ContainsKey(levelId))
	{
	    _levelInfoDictionary.Add(levelId, new LevelInfo());
	}

	// Only a better result replaces the stored stars, while every completion still adds one to the
	// count.
	if (_levelInfoDictionary[levelId].Stars < stars)
	{
	    _levelInfoDictionary[levelId].Stars = stars;
	}

	_levelInfoDictionary[levelId].CompletedCount++;

	Save();
    }

    /// <summary>
    /// Unknown levels get a new zeroed object that is not stored; known levels return the stored
    /// instance itself.
    /// </summary>
    public LevelInfo GetLevelInfo(Guid levelId)
    {
	if (_levelInfoDictionary.ContainsKey(levelId))
	{
	    return _levelInfoDictionary[levelId];
	}

	return new LevelInfo() { Stars = 0, CompletedCount = 0 };
    }

    internal void ClearProgress()
    {
	_levelInfoDictionary.Clear();
	Save();
    }

    private void Save()
    {
	string values = string.Empty;

	foreach (var item in _levelInfoDictionary)
	{
	    // Each record is written as "guid¤stars¤count#", the same format the constructor parses.
	    values += item.Key.ToString() + "¤" + item.Value.Stars.ToString() + "¤" + item.Value.CompletedCount.ToString() + "#"; 
	}

	Preferences.Set(DataKey, values);
    }
}
