/*
 * Builds levels that match the seven Roman numeral symbols with their values: a fixed light gray
 * row, a "?" snap target for each entry, and seven draggable pieces. Three flags chosen by the
 * level's position decide which side shows symbols and which shows the numbers from
 * RomanNumerals.FromRoman, and whether either row is shuffled. Both rows carry the symbol itself
 * as Id, so matching works the same whichever labels are shown.
 */
using Common.Utils;
using TouchGame.Game.Pieces;
using TouchGame.Utils;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using System;
using System.Collections.Generic;
using System.Linq;
using Color = Microsoft.Maui.Graphics.Color;

namespace TouchGame.Game.Games;

class RomanNumerals1Game : Game
{
    public RomanNumerals1Game()
    {
        LevelIds = GenerateLevelIds(8);
    }
    
    public override Guid Id => Guid.Parse("6A916E98-4F79-4D4F-A914-777481B8E900");
    
    public override string Name => AppResources.Game_RomanNumerals1;

    public override List<Guid> LevelIds { get; set; }
    
    public override string GameImageSource => "TouchGame.Game.Games.RomanNumeralsAssets.RomanNumerals1GameImage.png";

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

        // The three flags follow the bits of the position: bit 0 clear puts symbols in the fixed
        // row, bit 1 shuffles the drag row, and bit 2 shuffles the fixed row. Example: position 5
        // (binary 101) shows numbers in the fixed row, keeps the drag row in order and shuffles
        // the fixed row. Any other position returns a level with no pieces.
        switch (levelIdx)
        {
            case 0:
                level.Pieces.AddRange(BuildLevelPieces(true, false, false));
                break;
            case 1:
                level.Pieces.AddRange(BuildLevelPieces(false, false, false));
                break;
            case 2:
                level.Pieces.AddRange(BuildLevelPieces(true, true, false));
                break;
            case 3:
                level.Pieces.AddRange(BuildLevelPieces(false, true, false));
                break;
            case 4:
                level.Pieces.AddRange(BuildLevelPieces(true, false, true));
                break;
            case 5:
                level.Pieces.AddRange(BuildLevelPieces(false, false, true));
                break;
            case 6:
                level.Pieces.AddRange(BuildLevelPieces(true, true, true));
                break;
            case 7:
                level.Pieces.AddRange(BuildLevelPieces(false, true, true));
                break;
        }

        return level;
    }

    private static void PrintAllRomanNumerals()
    {
    	for (int i = 1; i <= 3999; i++)
    	{
    		string lowerCase = RomanNumerals.ToRoman(i);
    		var lowerCaseLength = lowerCase.Length;
    	}
    	
    	for (int i = 1; i <= 3999; i++)
    	{
    		string lowerCase = RomanNumerals.ToRoman(i);
    		var lowerCaseLength = lowerCase.Length;
    	}
    	
    	for (int i = 1; i <= 3999; i++)
    	{
    		string lowerCase = RomanNumerals.ToRoman(i);
    		var lowerCaseLength = lowerCase.Length;
    	}
    	
    	for (int i = 1; i <= 3999; i++)
    	{
    		string lowerCase = RomanNumerals.ToRoman(i);
    		var lowerCaseLength = lowerCase.Length;
    	}
    } 

    /// <summary>
    /// Seven symbols, so each row holds seven pieces.
    /// </summary>
    public static string[] TheRomanSymbols = ["I", "V", "X", "L", "C", "D", "M"];

    private static IEnumerable<Piece> BuildLevelPieces(bool romanIsQuestion, bool shuffleDragPieces, bool shuffleTargetPieces)
    {
        var pieces = new List<Piece>();

        var fixedNumberPieces = new List<Piece>();

        foreach (var romanSymbol in TheRomanSymbols)
        {
            // When romanIsQuestion is false, the fixed row shows the value FromRoman gives for the
            // symbol, but the piece is still keyed by the symbol.
            var label = romanIsQuestion ? romanSymbol : RomanNumerals.FromRoman(romanSymbol).ToString();
            fixedNumberPieces.Add(new TextPiece
            {
                Behaviour = Behaviour.Fixed, 
                Text = label, 
                Id = romanSymbol,
                BackgroundColor = Colors.LightGray
            });
        }
        
        // Shuffling before the snap targets are made keeps each target at the same position as its
        // fixed piece, because the targets are built by walking the row in its final order.
        if (shuffleTargetPieces)
        {
            fixedNumberPieces.Shuffle();
        }

        var snapTargets = new List<Piece>();

        foreach (var numberPiece in fixedNumberPieces)
        {
            snapTargets.Add(new TextPiece
            {
                Behaviour = Behaviour.SnapTarget,
                Text = "?",
                ValidSnapPieces = [numberPiece.Id]
            });
        }

        var dragPieces = new List<Piece>();
        
        foreach (var romanSymbol in TheRomanSymbols)
        {
            // The drag row shows the opposite form to the fixed row. With romanIsQuestion true,
            // the piece with Id "V" shows FromRoman("V") as its text.
            var label = romanIsQuestion ? RomanNumerals.FromRoman(romanSymbol).ToString() : romanSymbol;
            dragPieces.Add(new TextPiece
            {
                Behaviour = Behaviour.Draggable, 
                Text = label,
                Id = romanSymbol
            });
        }
        
        if (shuffleDragPieces)
        {
            dragPieces.Shuffle();
        }
        
        ArrangePiecesStretch(fixedNumberPieces, 10, 0.5, true, 0.2, 0, 1);
        
        // This offset reads the first fixed piece's height after the fixed row's call has run, so
        // the calls must keep this order. The fixed row is never empty, since it has one piece per
        // symbol.
        ArrangePiecesStretch(snapTargets, 10, 0.5, true, 0.2 + (fixedNumberPieces[0].Size.Height * 1.2), 0, 1);
        
        ArrangePiecesStretch(dragPieces, 10, 0.5, true, 0.8, 0, 1);
        
        pieces.AddRange(fixedNumberPieces);
        pieces.AddRange(snapTargets);
        pieces.AddRange(dragPieces);
        
        return pieces;
    }
}
