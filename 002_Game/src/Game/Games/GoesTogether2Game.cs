/*
 * Serves ten picture-pairing levels backed by the ten entries in _pairInfos. The constructor
 * reorders the pairs randomly once, and GetLevel forwards the level id, LevelIds and the reordered
 * list to Opposites1Game.BuildLevel, which resolves the level and creates its pieces. Level
 * content depends on the instance's shuffle, while level ids come from GenerateLevelIds.
 */
using Common.Utils;

using TouchGame.Game.Pieces;

namespace TouchGame.Game.Games;

class GoesTogether2Game : Game
{
    /// <summary>
    /// Each entry pairs two image resources that belong together. The list uses
    /// Opposites1Game.PairInfo so it can be passed directly to Opposites1Game.BuildLevel.
    /// </summary>
    List<Opposites1Game.PairInfo> _pairInfos = new List<Opposites1Game.PairInfo>
    {
        new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether2.1.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether2.2.jpg" },
        new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether2.3.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether2.4.jpg" },
        new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether2.5.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether2.6.jpg" },
        new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether2.7.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether2.8.jpg" },
        new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether2.9.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether2.10.jpg" },
        new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether2.11.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether2.12.jpg" },
        new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether2.13.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether2.14.jpg" },
        new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether2.15.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether2.16.jpg" },
        new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether2.17.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether2.18.jpg" },
        new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether2.19.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether2.20.jpg" },
    };

	public GoesTogether2Game()
	{
        // Reordering here, before LevelIds exists, means the mapping of pairs to levels is set
        // once per game object and does not change between GetLevel calls.
        _pairInfos.Shuffle();
		// Ten levels, one for each pair in _pairInfos. The two counts have to be kept equal by
		// hand.
		LevelIds = GenerateLevelIds(10);
	}

	public override Guid Id
	{
		get
		{
			// The Guid is rebuilt from a constant string on every read, so it stays the same for
			// all instances.
			return new Guid("B89DA93E-5D8D-48DB-A872-B0CB52259900");
		}
	}

	public override string Name
	{
		get
		{
			return AppResources.Game_GoesTogether2;
		}
	}

	public override List<Guid> LevelIds { get; set; }
	public override string GameImageSource => "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether2.png";

	public override string? GetLevelImageSource(Guid levelId)
	{
		return null;
	}

	public override Level? GetLevel(Guid levelId)
	{
		// Returns whatever Opposites1Game.BuildLevel produces for this id, including its handling
		// of ids not in LevelIds.
		return Opposites1Game.BuildLevel(levelId, LevelIds, _pairInfos);
	}
}
