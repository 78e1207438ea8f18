/*
 * A second picture-pairing game with its own ten image pairs. The pairs are shuffled once in the
 * constructor, and each level comes from Opposites1Game.BuildLevel, which receives the level id,
 * this game's id list and the shuffled pairs. Only the images, name, id and image source separate
 * it from SameImage1Game.
 */
using Common.Utils;

using Microsoft.Maui.Graphics;

using System.Linq;

namespace TouchGame.Game.Games;

class SameImage2Game : Game
{
    /// <summary>
    /// Belongs to the instance, so each game object shuffles its own order. The first two files of
    /// each pair go together: 1 with 2, 3 with 4, up to 19 with 20.
    /// </summary>
    private List<Opposites1Game.PairInfo> _pairInfos = new List<Opposites1Game.PairInfo>(){
        new Opposites1Game.PairInfo()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.SameImage2.1.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.SameImage2.2.jpg"
        },
        new Opposites1Game.PairInfo()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.SameImage2.3.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.SameImage2.4.jpg"
        },
        new Opposites1Game.PairInfo()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.SameImage2.5.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.SameImage2.6.jpg"
        },
        new Opposites1Game.PairInfo()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.SameImage2.7.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.SameImage2.8.jpg"
        },
        new Opposites1Game.PairInfo()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.SameImage2.9.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.SameImage2.10.jpg"
        },
        new Opposites1Game.PairInfo()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.SameImage2.11.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.SameImage2.12.jpg"
        },
        new Opposites1Game.PairInfo()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.SameImage2.13.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.SameImage2.14.jpg"
        },
        new Opposites1Game.PairInfo()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.SameImage2.15.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.SameImage2.16.jpg"
        },
        new Opposites1Game.PairInfo()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.SameImage2.17.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.SameImage2.18.jpg"
        },
        new Opposites1Game.PairInfo()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.SameImage2.19.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.SameImage2.20.jpg"
        }
    };

    public SameImage2Game()
    {
        // Done once, here, so the order of pairs passed to BuildLevel stays the same for every
        // GetLevel call on this object.
        _pairInfos.Shuffle();

        LevelIds = GenerateLevelIds(10);
    }

    /// <summary>
    /// Built anew on each read from one constant, so value comparisons of the id always match.
    /// </summary>
    public override Guid Id => new Guid("98C53C27-DC62-4963-B7B1-0A45D54E8700");

    public override string Name => AppResources.Game_FindSameImage2;

    public override List<Guid> LevelIds { get; set; }

    public override string GameImageSource => "TouchGame.Game.Games.ConnectImagesAssets.SameImage2.png";

    public override string? GetLevelImageSource(Guid levelId) => null;

    public override Level? GetLevel(Guid levelId)
    {
        // Builds the level entirely in the shared builder, including any handling of an id missing
        // from LevelIds.
        return Opposites1Game.BuildLevel(levelId, LevelIds, _pairInfos);
    }
}
