/*
 * Serves ten levels that each use one pair of related images from _pairInfos. The pair list is
 * reordered randomly when the game object is created. After that, GetLevel hands the level id,
 * this game's LevelIds and the reordered pairs to Opposites1Game.BuildLevel, which does the id
 * lookup and piece building. The pairs are therefore assigned to levels differently for each
 * instance, but stay stable for that instance's lifetime.
 */
using Common.Utils;

using TouchGame.Game.Pieces;

namespace TouchGame.Game.Games;

class GoesTogether1Game : Game
{
    /// <summary>
    /// Ten pairs, each holding two image resources. Both the count and the order matter, because
    /// they are combined with LevelIds by Opposites1Game.BuildLevel.
    /// </summary>
    List<Opposites1Game.PairInfo> _pairInfos = new List<Opposites1Game.PairInfo>
    {
        new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether1.1.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether1.2.jpg" },
        new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether1.3.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether1.4.jpg" },
        new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether1.5.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether1.6.jpg" },
        new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether1.7.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether1.8.jpg" },
        new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether1.9.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether1.10.jpg" },
        new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether1.11.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether1.12.jpg" },
        new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether1.13.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether1.14.jpg" },
        new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether1.15.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether1.16.jpg" },
        new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether1.17.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether1.18.jpg" },
        new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether1.19.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether1.20.jpg" },
    };

	public GoesTogether1Game()
	{
        // The shuffle runs once per instance, before any level is built, so every call to GetLevel
        // on this object sees the same order.
        _pairInfos.Shuffle();
		// The level count is fixed at 10 to match the ten pairs. Adding or removing a pair needs
		// this number changed too.
		LevelIds = GenerateLevelIds(10);
	}

	public override Guid Id
	{
		get
		{
			// A fresh Guid is parsed from the same constant text on every read, so the value never
			// changes between calls.
			return new Guid("C616C299-646C-4010-A3C2-F9B864179500");
		}
	}

	public override string Name
	{
		get
		{
			return AppResources.Game_GoesTogether1;
		}
	}

	public override List<Guid> LevelIds { get; set; }
	public override string GameImageSource => "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether1.png";

	public override string? GetLevelImageSource(Guid levelId)
	{
		return null;
	}

	public override Level? GetLevel(Guid levelId)
	{
		// All lookup and construction are delegated. Unknown ids and null results are left to
		// Opposites1Game.BuildLevel.
		return Opposites1Game.BuildLevel(levelId, LevelIds, _pairInfos);
	}
}
