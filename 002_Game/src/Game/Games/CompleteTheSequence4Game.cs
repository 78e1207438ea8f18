/*
 * Serves twelve sequence levels, one per string in _patterns. GetLevel finds the id's position in
 * LevelIds and passes the pattern at that same position to
 * CompleteTheSequence1Game.BuildLevelPieces, which builds every piece. List order therefore fixes
 * level order.
 */
using Common.Utils;

using TouchGame.Game.Pieces;

namespace TouchGame.Game.Games;

class CompleteTheSequence4Game : Game
{
	List<string> _patterns = new List<string>
	{
		"ABCABCABc", "ABCABCAbc", "ABCABCabc", "ABCABcABC", "ABCAbCABC", "ABCaBCABC", "aBCABCABC", "abCABCABC", "abcABCABC", "AbCABcABC", "ABcABCAbC", "ABCaBcABC"
	};

	public CompleteTheSequence4Game()
	{
		// Sizing LevelIds from the pattern count keeps index i in LevelIds paired with
		// _patterns[i]; adding a pattern adds a level.
		LevelIds = GenerateLevelIds(_patterns.Count);
	}

	public override Guid Id
	{
		get
		{
			return new Guid("EDAFD6A4-2F97-467C-97E7-EC09D93C6300");
		}
	}

	public override string Name
	{
		get
		{
			return AppResources.Game_CompleteTheSequence4;
		}
	}

	public override List<Guid> LevelIds { get; set; }
	public override string GameImageSource => "TouchGame.Game.Games.CompleteTheSequenceAssets.CompleteTheSequence4Game.png";

	public override string? GetLevelImageSource(Guid levelId)
	{
		return null;
	}

	public override Level? GetLevel(Guid levelId)
	{
		// An id not in LevelIds gives -1 and returns null, so _patterns is never indexed out of
		// range.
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
