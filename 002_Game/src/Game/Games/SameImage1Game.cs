/*
 * Defines a picture-pairing game from ten pairs of embedded image resources. The constructor
 * shuffles the pairs once. GetLevel hands the id, the level id list and the shuffled pairs to
 * Opposites1Game.BuildLevel, which builds every level. The game reuses that game's PairInfo type
 * and builder and supplies only its own images, name, id and level count.
 */
using Common.Utils;

using Microsoft.Maui.Graphics;

using System.Linq;

namespace TouchGame.Game.Games;

class SameImage1Game : Game
{
    /// <summary>
    /// This is an instance field, so each game object holds and shuffles its own list. Each entry
    /// pairs ImageSource1 with ImageSource2, and the files run in sequence from 1 to 20.
    /// </summary>
    private List<Opposites1Game.PairInfo> _pairInfos = new List<Opposites1Game.PairInfo>(){
        new Opposites1Game.PairInfo()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.SameImage1.1.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.SameImage1.2.jpg"
        },
        new Opposites1Game.PairInfo()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.SameImage1.3.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.SameImage1.4.jpg"
        },
        new Opposites1Game.PairInfo()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.SameImage1.5.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.SameImage1.6.jpg"
        },
        new Opposites1Game.PairInfo()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.SameImage1.7.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.SameImage1.8.jpg"
        },
        new Opposites1Game.PairInfo()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.SameImage1.9.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.SameImage1.10.jpg"
        },
        new Opposites1Game.PairInfo()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.SameImage1.11.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.SameImage1.12.jpg"
        },
        new Opposites1Game.PairInfo()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.SameImage1.13.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.SameImage1.14.jpg"
        },
        new Opposites1Game.PairInfo()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.SameImage1.15.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.SameImage1.16.jpg"
        },
        new Opposites1Game.PairInfo()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.SameImage1.17.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.SameImage1.18.jpg"
        },
        new Opposites1Game.PairInfo()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.SameImage1.19.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.SameImage1.20.jpg"
        }
    };

    public SameImage1Game()
    {
        // The shuffle happens once per instance, so the pair order stays fixed for this object's
        // lifetime and repeated GetLevel calls see the same list. A new instance gets a new order.
        _pairInfos.Shuffle();

        LevelIds = GenerateLevelIds(10);
    }

    /// <summary>
    /// A new Guid is built on every read, but always from the same constant, so comparing ids by
    /// value stays stable.
    /// </summary>
    public override Guid Id => new Guid("C27703A9-A195-4A34-8086-D3AA762E4500");

    public override string Name => AppResources.Game_FindSameImage1;

    public override List<Guid> LevelIds { get; set; }

    public override string GameImageSource => "TouchGame.Game.Games.ConnectImagesAssets.SameImage1.png";

    public override string? GetLevelImageSource(Guid levelId) => null;

    public override Level? GetLevel(Guid levelId)
    {
        // Any check that the id belongs to LevelIds is left to the shared builder.
        return Opposites1Game.BuildLevel(levelId, LevelIds, _pairInfos);
    }
}
