/*
 * Builds picture-pair levels: a row of fixed pictures, a "?" snap target for each, and draggable
 * pictures that are the partner images of those pairs. The constructor shuffles the ten pairs once
 * per instance. GetLevel passes them with LevelIds to the static BuildLevel, which picks the pairs
 * a level uses, and BuildLevelPieces turns those pairs into pieces. Opposites2Game, Opposites3Game
 * and Opposites4Game reuse BuildLevel and PairInfo with their own pair lists.
 */
using Common.Utils;
using Microsoft.Maui.Layouts;
using Color = Microsoft.Maui.Graphics.Color;
using System;
using System.Collections.Generic;
using TouchGame.Game.Pieces;

namespace TouchGame.Game.Games;

class Opposites1Game : Game
{
    /// <summary>
    /// Ten image pairs. The first image of each pair is the one shown fixed, and the second is the
    /// one dragged to it.
    /// </summary>
    private List<PairInfo> _pairInfos = new()
    {
        new()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites1.1.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites1.2.jpg",
        },
        
        new()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites1.3.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites1.4.jpg",
        },
        
        new()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites1.5.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites1.6.jpg",
        },
        
        new()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites1.7.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites1.8.jpg",
        },
        
        new()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites1.9.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites1.10.jpg",
        },
        
        new()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites1.11.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites1.12.jpg",
        },
        
        new()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites1.13.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites1.14.jpg",
        },
        
        new()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites1.15.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites1.16.jpg",
        },  
        
        new()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites1.17.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites1.18.jpg",
        },
        
        new()
        {
            ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites1.19.jpg",
            ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.Opposites1.20.jpg",
        },
    };
    
    public Opposites1Game()
    {
        // Because of this shuffle, the pairs that each of the first five levels starts from differ
        // between game instances, but they stay the same within one instance.
        _pairInfos.Shuffle();
        LevelIds = GenerateLevelIds(10);
    }
    
    public override Guid Id => Guid.Parse("5DBA7919-13F5-4A72-9212-0759E546AC00");
    
    public override string Name => AppResources.Game_Opposites1;
    
    public override List<Guid> LevelIds { get; set; }
    
    public override string GameImageSource => "TouchGame.Game.Games.ConnectImagesAssets.Opposites1.png";
    
    public override string GetLevelImageSource(Guid levelId)
    {
        return null;
    }

    public override Level GetLevel(Guid levelId)
    {
        return BuildLevel(levelId, LevelIds, _pairInfos);
    }
    
    public static Level BuildLevel(Guid levelId, List<Guid> levelIds, List<PairInfo> pairInfos)
    {
        if (!levelIds.Contains(levelId))
        {
            return null;
        }
        
        var levelIdx = levelIds.IndexOf(levelId);
        var level = new Level(levelId, levelIdx);

        // Each of the first five positions fixes two pairs by index, so positions 0 to 4 use
        // indices 0 to 9 and together show every pair of a ten-pair list. One random pair is then
        // added to make three targets. Later positions pick all five targets at random. Example:
        // position 3 fixes pairs 6 and 7.
        if (levelIdx < 5)
        {
            level.Pieces.AddRange(BuildLevelPieces(pairInfos, [levelIdx * 2, (levelIdx * 2) + 1], 3, 3));
        }
        else
        {
            level.Pieces.AddRange(BuildLevelPieces(pairInfos, [], 5, 5));
        }
        
        return level;
    }
    
    /// <summary>
    /// The random loops end only once enough distinct pairs exist, so pairInfos must hold at least
    /// targetPieceCount and dragPieceCount entries. Contains compares PairInfo by reference, since
    /// the class defines no equality, so a pair already in the list is skipped.
    /// </summary>
    public static IEnumerable<Piece> BuildLevelPieces(List<PairInfo> pairInfos, int[] fixedTargets, int targetPieceCount, int dragPieceCount)
    {
        var targetPieces = new List<PairInfo>();
        
        foreach (var fixedTargetIdx in fixedTargets)
        {
            targetPieces.Add(pairInfos[fixedTargetIdx]);
        }
        
        while (targetPieces.Count < targetPieceCount)
        {
            var selectedInfo = pairInfos[Random.Next(pairInfos.Count)];

            if (!targetPieces.Contains(selectedInfo))
            {
                targetPieces.Add(selectedInfo);
            }
        }
        
        // Shuffling mixes the pairs fixed by index in with the random ones, which would otherwise
        // always come first.
        targetPieces.Shuffle();

        var dragPieces = new List<PairInfo>();
        
        // Every target's pair is copied into the drag list first, so each snap target has a piece
        // that fits. Only a dragPieceCount above targetPieceCount adds extra pairs; BuildLevel
        // passes equal counts.
        dragPieces.AddRange(targetPieces);
        
        while (dragPieces.Count < dragPieceCount)
        {
            var selectedPiece = pairInfos[Random.Next(pairInfos.Count)];
            if (!dragPieces.Contains(selectedPiece))
            {
                dragPieces.Add(selectedPiece);
            }
        }
        
        dragPieces.Shuffle();
        
        var pieces = new List<Piece>();
        
        var fixedPieces = new List<Piece>();
        foreach (var pieceInfo in targetPieces)
        {
            Piece piece = new ImagePiece
            {
                Behaviour = Behaviour.Fixed,
                ImageSource = pieceInfo.ImageSource1
            };
            piece.Id = pieceInfo.ImageSource1;
            fixedPieces.Add(piece);
        }
        
        var snapTargets = new List<Piece>();
        
        foreach (var fixedPiece in fixedPieces)
        {
            Piece snapPiece = new TextPiece
            {
                Behaviour = Behaviour.SnapTarget,
                Text = "?",
                ValidSnapPieces = new List<string> {fixedPiece.Id}
            };
            snapTargets.Add(snapPiece);
        }

        var dragPiecesToReturn = new List<Piece>();
                
        foreach (var dragPieceInfo in dragPieces)
        {
            Piece piece = new ImagePiece
            {
                Behaviour = Behaviour.Draggable,
                ImageSource = dragPieceInfo.ImageSource2
            };
            // The drag piece shows the second image but carries the first image's path as its Id.
            // That is the same string the fixed piece holds and its snap target accepts, so a drag
            // piece fits only the target of its partner picture.
            piece.Id = dragPieceInfo.ImageSource1;
            dragPiecesToReturn.Add(piece);
        }
        
        ArrangePiecesStretch(fixedPieces, 5, 0.30, true, 0.2, 0, 1);
        
        // This offset reads the first fixed piece's height after the call above, so the calls must
        // keep this order. BuildLevel always asks for at least three targets, so the [0] index
        // exists.
        ArrangePiecesStretch(snapTargets, 5, 0.30, true, 0.2 + (fixedPieces[0].Size.Height * 1.2), 0, 1);
        
        ArrangePiecesStretch(dragPiecesToReturn, 5, 0.30, true, 0.8, 0, 1);

        pieces.AddRange(fixedPieces);
        pieces.AddRange(snapTargets);
        pieces.AddRange(dragPiecesToReturn);
        
        return pieces;
    }
    
    /// <summary>
    /// One picture pair. ImageSource1 also serves as the key that links a drag piece to its target.
    /// </summary>
    public class PairInfo
    {
        public string ImageSource1 { get; set; }
        
        public string ImageSource2 { get; set; }
    }
}
