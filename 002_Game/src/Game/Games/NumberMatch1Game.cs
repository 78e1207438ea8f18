/*
 * Builds the levels of a number-matching game: a row of fixed light gray numbers, a row of "?"
 * snap targets with one per number, and the numbers 1 to 10 as shuffled draggable pieces. GetLevel
 * turns a level id into its position in LevelIds and from that picks how many numbers to show and
 * in which direction. Snap targets are tied to their numbers through matching string Ids.
 */
using Common.Utils;
using TouchGame.Game.Pieces;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Layouts;
using System;
using System.Collections.Generic;
using System.Linq;
using Color = Microsoft.Maui.Graphics.Color;

namespace TouchGame.Game.Games;

class NumberMatch1Game : Game
{
    public NumberMatch1Game()
    {
        LevelIds = GenerateLevelIds(16);
    }
    
    public override Guid Id => Guid.Parse("FA4C1F13-3D20-43DF-BE65-87F75881FB00");
    
    public override string Name => AppResources.Game_NumberMatch1;

    public override List<Guid> LevelIds { get; set; }
    
    public override string GameImageSource => "TouchGame.Game.Games.NumbersCategoryAssets.Numbers3GameImage.png";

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
        
        // Positions below 8 count up from 1, and the rest count down from 10. Example: position 2
        // gives 2 + 3 = 5 numbers, 1 to 5; position 10 gives 10 + 3 - 8 = 5 numbers, 10 down to 6.
        if (levelIdx < 8)
        {
            level.Pieces.AddRange(BuildLevelPieces(levelIdx + 3, false));
        }
        else
        {
            level.Pieces.AddRange(BuildLevelPieces(levelIdx + 3 - 8, true));
        }
        
        return level;
    }

    public static IEnumerable<Piece> BuildLevelPieces(int targetPieceCount, bool reverse)
    {
        var pieces = new List<Piece>();

        var fixedNumberPieces = new List<Piece>();

        for (int i = 1; i <= targetPieceCount; i++)
        {
            int number = reverse ? 11 - i : i;
            
            Piece piece = new TextPiece
            {
                Text = number.ToString(),
                BackgroundColor = Colors.LightGray
            };
            piece.Behaviour = Behaviour.Fixed;
            piece.Id = number.ToString();
            
            fixedNumberPieces.Add(piece);
        }

        var snapTargets = new List<Piece>();
        
        foreach (var numberPiece in fixedNumberPieces)
        {
            // A snap target accepts only its fixed number's Id, which is the same string as the Id
            // of the draggable piece with that number; the target itself gets no Id.
            Piece snapPiece = new TextPiece
            {
                Behaviour = Behaviour.SnapTarget,
                Text = "?",
                ValidSnapPieces = new List<string> {numberPiece.Id}
            };
            snapTargets.Add(snapPiece);
        }
        
        var dragPieces = new List<Piece>();

        // All ten numbers are always draggable, so the numbers beyond the target count are
        // distractors.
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
        dragPieces.Shuffle();
        
        ArrangePiecesStretch(fixedNumberPieces, 10, 0.5, true, 0.2, 0, 1);
        
        // This offset adds 1.2 times the first fixed piece's height, read after the call above has
        // run, so the two calls must keep this order. An empty fixed row would make the [0] index
        // throw.
        ArrangePiecesStretch(snapTargets, 10, 0.5, true, 0.2 + (fixedNumberPieces[0].Size.Height * 1.2), 0, 1);
        
        ArrangePiecesStretch(dragPieces.SubList(0, Math.Min(dragPieces.Count, 10)), 10, 0.5, true, 0.8, 0, 1);
        
        pieces.AddRange(fixedNumberPieces);
        pieces.AddRange(snapTargets);
        pieces.AddRange(dragPieces);
        
        return pieces;        
    }
}
