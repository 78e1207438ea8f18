/*
 * Serves eight sequence levels built from _patterns. The level id is located in LevelIds, and its
 * index selects the pattern that CompleteTheSequence1Game.BuildLevelPieces turns into pieces. Id
 * list and pattern list must stay the same length and order.
 */
using Common.Utils;

using TouchGame.Game.Pieces;

namespace TouchGame.Game.Games;

class CompleteTheSequence9Game : Game
{
	List<string> _patterns = new List<string>
	{
		"ABCDABCd", "ABCDABcd", "ABCDAbCD", "ABCDaBCD", "ABCdABCD", "ABcDABCD", "aBCDABCD", "abCDABCD"
	};

	public CompleteTheSequence9Game()
	{
		// One id per pattern, created here so the positions in both lists agree.
		LevelIds = GenerateLevelIds(_patterns.Count);
	}

	public override Guid Id
	{
		get
		{
			return new Guid("FC231F71-34FB-49E3-8A67-B43697E29400");
		}
	}

	public override string Name
	{
		get
		{
			return AppResources.Game_CompleteTheSequence9;
		}
	}

	public override List<Guid> LevelIds { get; set; }
	public override string GameImageSource => "TouchGame.Game.Games.CompleteTheSequenceAssets.CompleteTheSequence9Game.png";

	public override string? GetLevelImageSource(Guid levelId)
	{
		return null;
	}

	public override Level? GetLevel(Guid levelId)
	{
		// -1 means no such level, so null is returned instead of reading past the pattern list.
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
