/*
 * Defines another picture-pair game over its own ten image pairs, built on PairInfo and on the
 * level building of Opposites1Game. The pair order is shuffled once per instance, and GetLevel
 * passes the pairs with LevelIds to Opposites1Game.BuildLevel, so the layout and selection rules
 * match the other pair games.
 */
using Common.Utils;
using Microsoft.Maui.Layouts;
using Color = Microsoft.Maui.Graphics.Color;
using System;
using System.Collections.Generic;
using TouchGame.Game.Pieces;

namespace TouchGame.Game.Games;

class Opposites3Game : Game
{
    /// <summary>
    /// Ten pairs, used two at a time by index on BuildLevel's first five levels. ImageSource1
    /// appears fixed and serves as the match key, and ImageSource2 appears on the piece that is
    /// dragged to it.
    /// </summary>
    private List<Opposites1Game.PairInfo> _pairInfos = new()
    {
        new()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites3.1.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites3.2.jpg",
        },
        
        new()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites3.3.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites3.4.jpg",
        },
        
        new()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites3.5.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites3.6.jpg",
        },
        
        new()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites3.7.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites3.8.jpg",
        },
        
        new()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites3.9.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites3.10.jpg",
        },
        
        new()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites3.11.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites3.12.jpg",
        },
        
        new()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites3.13.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites3.14.jpg",
        },
        
        new()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites3.15.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites3.16.jpg",
        },  
        
        new()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites3.17.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites3.18.jpg",
        },
        
        new()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites3.19.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites3.20.jpg",
        },
    };
    
    public Opposites3Game()
    {
        // Shuffling once per instance, before any level is built, keeps the fixed pairs of each
        // early level the same for this instance, while a new instance gets a different
        // assignment.
        _pairInfos.Shuffle();
        LevelIds = GenerateLevelIds(10);
    }
    
    public override Guid Id => Guid.Parse("F64ACB78-DBCE-4522-8A12-8E0A4F3FA300");
    
    public override string Name => AppResources.Game_Opposites3;
    
    public override List<Guid> LevelIds { get; set; }
    
    public override string GameImageSource => "TouchGame.Game.Games.ConnectImagesAssets.Opposites3.png";
    
    public override string GetLevelImageSource(Guid levelId)
    {
        return null;
    }

    public override Level GetLevel(Guid levelId)
    {
        // BuildLevel returns null for ids outside LevelIds. Otherwise it gives three targets on
        // positions below 5 and five random targets after that, each with a draggable partner
        // image keyed by ImageSource1.
        return Opposites1Game.BuildLevel(levelId, LevelIds, _pairInfos);
    }
}
