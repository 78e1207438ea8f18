/*
 * Serves eight sequence levels, one per entry in _patterns. A level id is turned into its position
 * in LevelIds, and that position picks both the Level index and the pattern handed to
 * CompleteTheSequence1Game.BuildLevelPieces for piece creation.
 */
using Common.Utils;

using TouchGame.Game.Pieces;

namespace TouchGame.Game.Games;

class CompleteTheSequence7Game : Game
{
	List<string> _patterns = new List<string>
	{
		"ABBCABBc", "ABBCABbc", "ABBCAbBC", "ABBCaBBC", "ABBcABBC", "ABbCABBC", "aBBCABBC", "abBCABBC"
	};

	public CompleteTheSequence7Game()
	{
		// Building LevelIds from the pattern count keeps ids and patterns aligned one to one.
		LevelIds = GenerateLevelIds(_patterns.Count);
	}

	public override Guid Id
	{
		get
		{
			return new Guid("75E43392-280C-4A73-9912-CCDEB093CF00");
		}
	}

	public override string Name
	{
		get
		{
			return AppResources.Game_CompleteTheSequence7;
		}
	}

	public override List<Guid> LevelIds { get; set; }
	public override string GameImageSource => "TouchGame.Game.Games.CompleteTheSequenceAssets.CompleteTheSequence7Game.png";

	public override string? GetLevelImageSource(Guid levelId)
	{
		return null;
	}

	public override Level? GetLevel(Guid levelId)
	{
		// A -1 result means the id belongs to no level here, so null is returned before _patterns
		// is indexed.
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
