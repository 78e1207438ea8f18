/*
 * Serves ten levels, each built from one pair of images in _pairInfos. The pairs are randomly
 * reordered once in the constructor, and every GetLevel call passes the id, LevelIds and that same
 * reordered list to Opposites1Game.BuildLevel for lookup and piece creation. Two instances of this
 * game can therefore give the same level id different image pairs.
 */
using Common.Utils;

using TouchGame.Game.Pieces;

namespace TouchGame.Game.Games;

class GoesTogether3Game : Game
{
    /// <summary>
    /// Ten pairs of image resources in PairInfo form, as Opposites1Game.BuildLevel expects. Their
    /// position after shuffling decides which level uses them.
    /// </summary>
    List<Opposites1Game.PairInfo> _pairInfos = new List<Opposites1Game.PairInfo>
    {
        new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether3.1.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether3.2.jpg" },
        new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether3.3.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether3.4.jpg" },
        new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether3.5.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether3.6.jpg" },
        new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether3.7.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether3.8.jpg" },
        new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether3.9.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether3.10.jpg" },
        new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether3.11.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether3.12.jpg" },
        new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether3.13.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether3.14.jpg" },
        new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether3.15.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether3.16.jpg" },
        new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether3.17.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether3.18.jpg" },
        new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether3.19.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether3.20.jpg" },
    };

	public GoesTogether3Game()
	{
        // The shuffle happens once per instance, so the level order stays fixed for that object's
        // lifetime.
        _pairInfos.Shuffle();
		// Hard-coded to 10 to match the pair list. A change in either one must be mirrored in the
		// other.
		LevelIds = GenerateLevelIds(10);
	}

	public override Guid Id
	{
		get
		{
			// Parsed from the same constant each time, so the identifier is stable across reads
			// and instances.
			return new Guid("386821E4-D8AD-4BB2-B649-397ECC8DA500");
		}
	}

	public override string Name
	{
		get
		{
			return AppResources.Game_GoesTogether3;
		}
	}

	public override List<Guid> LevelIds { get; set; }
	public override string GameImageSource => "TouchGame.Game.Games.ConnectImagesAssets.GoesTogether3.png";

	public override string? GetLevelImageSource(Guid levelId)
	{
		return null;
	}

	public override Level? GetLevel(Guid levelId)
	{
		// Construction is delegated entirely, so this game needs no level-building code of its
		// own.
		return Opposites1Game.BuildLevel(levelId, LevelIds, _pairInfos);
	}
}
