/*
 * Builds the levels of a number-matching game with one row holding 1 to 10 in order, where some
 * numbers are replaced by "?" snap targets, and ten draggable numbers below it. GetLevel derives
 * two things from a level's position: how many numbers are hidden and whether the drag row is
 * shuffled. BuildLevelPieces picks the hidden numbers through GetRandomValues and ties each target
 * to a drag piece by its number string.
 */
using Common.Utils;
using TouchGame.Game.Pieces;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using System;
using System.Collections.Generic;
using System.Linq;
using Color = Microsoft.Maui.Graphics.Color;

namespace TouchGame.Game.Games;

class NumberMatch2Game : Game
{
    public NumberMatch2Game()
    {
        LevelIds = GenerateLevelIds(20);
    }
    
    public override Guid Id => Guid.Parse("42183536-0B71-4367-A53D-45D821E0C500");
    
    public override string Name => AppResources.Game_NumberMatch2;

    public override List<Guid> LevelIds { get; set; }

    public override string GameImageSource => "TouchGame.Game.Games.NumbersCategoryAssets.Numbers4GameImage.png";

    public override string GetLevelImageSource(Guid levelId)
    {
        return null;
    }

    public override Level GetLevel(Guid levelId)
    {
        if (!LevelIds.Contains(levelId))
        {
            return null;
        }
        
        var levelIdx = LevelIds.IndexOf(levelId);
        var level = new Level(levelId, levelIdx);

        // Each pair of positions shares a target count, so positions 0 and 1 hide 1 number and
        // positions 18 and 19 hide 10. Odd positions shuffle the drag row. Example: position 5
        // hides 5 / 2 + 1 = 3 numbers, with the drag row shuffled.
        var targetPieceCount = (levelIdx / 2) + 1;
        var shuffleDragPieces = (levelIdx % 2) == 1;
        
        level.Pieces.AddRange(BuildLevelPieces(targetPieceCount, shuffleDragPieces));
        
        return level;
    }
    
    /// <summary>
    /// This is the pool of values that the hidden numbers are drawn from.
    /// </summary>
    public static int[] TheNumbers = new[] {1, 2, 3, 4, 5, 6, 7, 8, 9, 10};
    
    public static IEnumerable<Piece> BuildLevelPieces(int targetPieceCount, bool shuffleDragPieces)
    {
        var randomTargetValues = GetRandomValues(TheNumbers.Cast<object>().ToList(), targetPieceCount, true).Cast<int>().ToList();
        
        var pieces = new List<Piece>();
        
        var fixedNumberPieces = new List<Piece>();

        // Every number keeps its slot, so the row always has ten pieces in numeric order. Only a
        // slot's content changes, between a light gray fixed number and a snap target that accepts
        // that number's Id.
        for (int i = 1; i <= 10; i++)
        {
            if (randomTargetValues.Contains(i))
            {
                Piece snapPiece = new TextPiece
                {
                    Behaviour = Behaviour.SnapTarget,
                    Text = "?",
                    ValidSnapPieces = new List<string> {i.ToString()}
                };
                fixedNumberPieces.Add(snapPiece);
            }
            else
            {
                Piece piece = new TextPiece
                {
                    Text = i.ToString(),
                    BackgroundColor = Colors.LightGray
                };
                piece.Behaviour = Behaviour.Fixed;
                piece.Id = i.ToString();
                fixedNumberPieces.Add(piece);
            }
        }
        
        var dragPieces = new List<Piece>();

        for (int i = 1; i <= 10; i++)
        {
            Piece piece = new TextPiece
            {
                Text = i.ToString()
            };
            piece.Behaviour = Behaviour.Draggable;
            piece.Id = i.ToString();
            dragPieces.Add(piece);
        }

        // Unshuffled, the drag row stays in the order 1 to 10, the same order as the row of slots.
        if (shuffleDragPieces)
        {
            dragPieces.Shuffle();
        }

        // There is no separate snap row, because the targets sit inside this one row, so no piece
        // height is read for an offset.
        ArrangePiecesStretch(fixedNumberPieces, 10, 0.5, true, 0.2, 0, 1);
        
        ArrangePiecesStretch(dragPieces.SubList(0, Math.Min(dragPieces.Count, 10)), 10, 0.5, true, 0.8, 0, 1);
        
        pieces.AddRange(fixedNumberPieces);
        pieces.AddRange(dragPieces);
        
        return pieces;   
    }
}
