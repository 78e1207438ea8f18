/*
 * Defines a picture-pair game over its own ten image pairs, reusing PairInfo and the level
 * building of Opposites1Game. Each instance shuffles its pairs once, and GetLevel hands them with
 * LevelIds to Opposites1Game.BuildLevel, so levels follow the same layout and selection rules.
 */
using Common.Utils;
using Microsoft.Maui.Layouts;
using Color = Microsoft.Maui.Graphics.Color;
using System;
using System.Collections.Generic;
using TouchGame.Game.Pieces;

namespace TouchGame.Game.Games;

class Opposites2Game : Game
{
    /// <summary>
    /// The list holds ten pairs, which the first five levels of BuildLevel consume two at a time by
    /// index. ImageSource1 is shown on the fixed piece and also keys the match, while ImageSource2
    /// is shown on the draggable piece.
    /// </summary>
    private List<Opposites1Game.PairInfo> _pairInfos = new()
    {
        new()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites2.1.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites2.2.jpg",
        },
        
        new()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites2.3.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites2.4.jpg",
        },
        
        new()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites2.5.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites2.6.jpg",
        },
        
        new()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites2.7.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites2.8.jpg",
        },
        
        new()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites2.9.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites2.10.jpg",
        },
        
        new()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites2.11.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites2.12.jpg",
        },
        
        new()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites2.13.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites2.14.jpg",
        },
        
        new()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites2.15.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites2.16.jpg",
        },  
        
        new()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites2.17.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites2.18.jpg",
        },
        
        new()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites2.19.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites2.20.jpg",
        },
    };
    
    public Opposites2Game()
    {
        // The shuffle runs once per instance and before any level is built. Within one instance,
        // the pairs fixed on each of the first five levels stay the same, while a new instance
        // gets a new order.
        _pairInfos.Shuffle();
        LevelIds = GenerateLevelIds(10);
    }
    
    public override Guid Id => Guid.Parse("5C5613A7-7057-4D6B-A49A-D46CF05E6A00");
    
    public override string Name => AppResources.Game_Opposites2;
    
    public override List<Guid> LevelIds { get; set; }
    
    public override string GameImageSource => "TouchGame.Game.Games.ConnectImagesAssets.Opposites2.png";
    
    public override string GetLevelImageSource(Guid levelId)
    {
        return null;
    }

    public override Level GetLevel(Guid levelId)
    {
        // Unknown ids return null from BuildLevel. Known ids give three targets on positions below
        // 5 and five random targets after that, with the drag pieces showing the partner images.
        return Opposites1Game.BuildLevel(levelId, LevelIds, _pairInfos);
    }
}
