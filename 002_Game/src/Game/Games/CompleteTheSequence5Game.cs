/*
 * Serves ten sequence levels from _patterns. Level n uses the nth string, and all piece building
 * is left to CompleteTheSequence1Game.BuildLevelPieces. LevelIds is sized from the same list, so
 * the two stay aligned by position.
 */
using Common.Utils;

using TouchGame.Game.Pieces;

namespace TouchGame.Game.Games;

class CompleteTheSequence5Game : Game
{
	List<string> _patterns = new List<string>
	{
		"AAABBBCCc", "AAABBBCcc", "AAABBBcCC", "AAABBbCCC", "AAABbBCCC", "AAAbBBCCC", "AAaBBBCCC", "aAABBBCCC", "aaABBBCCC", "AaABBBCcC"
	};

	public CompleteTheSequence5Game()
	{
		// Level count follows _patterns.Count, so editing the list changes the number of levels
		// without touching anything else here.
		LevelIds = GenerateLevelIds(_patterns.Count);
	}

	public override Guid Id
	{
		get
		{
			return new Guid("767CA4DC-28A3-472B-82F7-B0B9FC00EF00");
		}
	}

	public override string Name
	{
		get
		{
			return AppResources.Game_CompleteTheSequence5;
		}
	}

	public override List<Guid> LevelIds { get; set; }
	public override string GameImageSource => "TouchGame.Game.Games.CompleteTheSequenceAssets.CompleteTheSequence5Game.png";

	public override string? GetLevelImageSource(Guid levelId)
	{
		return null;
	}

	public override Level? GetLevel(Guid levelId)
	{
		// The position found here is used both as the Level's index and as the pattern index; -1
		// means the id is foreign and null is returned.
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
