/*
 * Serves eight six-character sequence levels. GetLevel maps an id to its position in LevelIds and
 * builds the level from the pattern at that position through
 * CompleteTheSequence1Game.BuildLevelPieces. Pattern order is level order.
 */
using Common.Utils;

using TouchGame.Game.Pieces;

namespace TouchGame.Game.Games;

class CompleteTheSequence6Game : Game
{
	List<string> _patterns = new List<string>
	{
		"AABBCc", "AABBcC", "AABbCC", "AAbBCC", "AaBBCC", "aABBCC", "aABBCc", "AaBBcC"
	};

	public CompleteTheSequence6Game()
	{
		// One level id per pattern, so LevelIds[i] always refers to _patterns[i].
		LevelIds = GenerateLevelIds(_patterns.Count);
	}

	public override Guid Id
	{
		get
		{
			return new Guid("4920CF9D-43F2-416B-BCAE-1E4007394800");
		}
	}

	public override string Name
	{
		get
		{
			return AppResources.Game_CompleteTheSequence6;
		}
	}

	public override List<Guid> LevelIds { get; set; }
	public override string GameImageSource => "TouchGame.Game.Games.CompleteTheSequenceAssets.CompleteTheSequence6Game.png";

	public override string? GetLevelImageSource(Guid levelId)
	{
		return null;
	}

	public override Level? GetLevel(Guid levelId)
	{
		// Unknown ids give -1 from FindIndex and yield null rather than a level.
		var levelIndex = LevelIds.FindIndex(id => id == levelId);
        if (levelIndex == -1)
        {
            return null;
        }

		var level = new Level(levelId, levelIndex);
		level.Pieces.AddRange(CompleteTheSequence1Game.BuildLevelPieces(_patterns[levelIndex]));
		return level;
	}
}
