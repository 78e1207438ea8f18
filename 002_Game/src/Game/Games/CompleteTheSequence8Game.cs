/*
 * Serves eleven sequence levels, one per string in _patterns. GetLevel looks up the id's position
 * in LevelIds and builds the level's pieces from the pattern at that position using
 * CompleteTheSequence1Game.BuildLevelPieces, so reordering the list reorders the levels.
 */
using Common.Utils;

using TouchGame.Game.Pieces;

namespace TouchGame.Game.Games;

class CompleteTheSequence8Game : Game
{
	List<string> _patterns = new List<string>
	{
		"AABBCCDd", "AABBCCdD", "AABBCcDD", "AABBcCDD", "AABbCCDD", "AAbBCCDD", "AaBBCCDD", "aABBCCDD", "AaBBCCdD", "AAbBCcDD", "AABbcCDD"
	};

	public CompleteTheSequence8Game()
	{
		// LevelIds is sized to the pattern list, keeping each id matched with one pattern by
		// position.
		LevelIds = GenerateLevelIds(_patterns.Count);
	}

	public override Guid Id
	{
		get
		{
			return new Guid("93B0B187-048E-40DD-81C3-2DBDAD623200");
		}
	}

	public override string Name
	{
		get
		{
			return AppResources.Game_CompleteTheSequence8;
		}
	}

	public override List<Guid> LevelIds { get; set; }
	public override string GameImageSource => "TouchGame.Game.Games.CompleteTheSequenceAssets.CompleteTheSequence8Game.png";

	public override string? GetLevelImageSource(Guid levelId)
	{
		return null;
	}

	public override Level? GetLevel(Guid levelId)
	{
		// FindIndex returns -1 for an id outside this game, which ends in null.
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
