/*
 * Defines a further picture-pair game over its own ten image pairs, built on PairInfo and on
 * Opposites1Game's level building. Each instance shuffles its pairs once, and GetLevel hands them
 * with LevelIds to Opposites1Game.BuildLevel, which sets the layout and chooses the pairs per
 * level.
 */
using Common.Utils;
using Microsoft.Maui.Layouts;
using Color = Microsoft.Maui.Graphics.Color;
using System;
using System.Collections.Generic;
using TouchGame.Game.Pieces;

namespace TouchGame.Game.Games;

class Opposites4Game : Game
{
    /// <summary>
    /// Ten pairs. BuildLevel's first five levels take them two at a time by index. ImageSource1 is
    /// shown fixed and acts as the match key, and ImageSource2 is shown on the draggable piece.
    /// </summary>
    private List<Opposites1Game.PairInfo> _pairInfos = new()
    {
        new()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites4.1.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites4.2.jpg",
        },
        
        new()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites4.3.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites4.4.jpg",
        },
        
        new()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites4.5.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites4.6.jpg",
        },
        
        new()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites4.7.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites4.8.jpg",
        },
        
        new()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites4.9.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites4.10.jpg",
        },
        
        new()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites4.11.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites4.12.jpg",
        },
        
        new()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites4.13.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites4.14.jpg",
        },
        
        new()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites4.15.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites4.16.jpg",
        },  
        
        new()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites4.17.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites4.18.jpg",
        },
        
        new()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites4.19.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites4.20.jpg",
        },
    };
    
    public Opposites4Game()
    {
        // The shuffle happens once, before any level is built, so the pairs fixed on each of the
        // first five levels stay stable for this instance and differ from one instance to the
        // next.
        _pairInfos.Shuffle();
        LevelIds = GenerateLevelIds(10);
    }
    
    public override Guid Id => Guid.Parse("684CC70F-5249-432D-8ECA-162C7DBC7F00");
    
    public override string Name => AppResources.Game_Opposites4;
    
    public override List<Guid> LevelIds { get; set; }
    
    public override string GameImageSource => "TouchGame.Game.Games.ConnectImagesAssets.Opposites4.png";
    
    public override string GetLevelImageSource(Guid levelId)
    {
        return null;
    }

    public override Level GetLevel(Guid levelId)
    {
        // BuildLevel gives null for ids not in LevelIds. Otherwise it builds three targets on
        // positions below 5 and five random targets after that, each matched by a drag piece that
        // shows the partner image.
        return Opposites1Game.BuildLevel(levelId, LevelIds, _pairInfos);
    }
}
