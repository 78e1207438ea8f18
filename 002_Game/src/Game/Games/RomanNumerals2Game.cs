/*
 * Builds a Roman numeral matching game. Each level shows four equations, each a number in one
 * notation followed by a "?" target, plus sixteen draggable answers in the other notation.
 * GetLevel turns a level's position in LevelIds into a section of the shared value list and a
 * direction. The static BuildLevelPieces builds the pieces from those and is also called by the
 * games for other numeral lengths. Matching works through integer strings whatever text a piece
 * shows.
 */
using Common.Utils;

using Microsoft.Maui.Graphics;

using System.Linq;

using TouchGame.Utils;

namespace TouchGame.Game.Games;

class RomanNumerals2Game : Game
{
    /// <summary>
    /// Static, so it is built once and shared by every instance of this game.
    /// </summary>
    private static List<int> RomanNumeralValues = RomanNumerals.GetAllRomanNumeralsOfLength(2);

    public RomanNumerals2Game()
    {
        LevelIds = GenerateLevelIds(10);
    }

    public override Guid Id => new Guid("B08A1B2A-1C5F-4BAA-8BBE-E56826663D00");

    public override string Name => AppResources.Game_RomanNumerals2;

    public override List<Guid> LevelIds { get; set; }

    public override string GameImageSource => "TouchGame.Game.Games.RomanNumeralsAssets.RomanNumerals2GameImage.png";

    public override string? GetLevelImageSource(Guid levelId) => null;

    public override Level? GetLevel(Guid levelId)
    {
        if (!LevelIds.Contains(levelId)) return null;

        var index = LevelIds.IndexOf(levelId);
        var createdLevel = new Level(levelId, index);

        // Levels come in pairs over the same section: with ten ids, indices 4 and 5 both use
        // section 2 of 5. The even one shows Roman prompts with integer answers, the odd one
        // integer prompts with Roman answers.
        var resultIsRoman = index % 2 != 0;
        var section = index / 2;
        var sectionCount = LevelIds.Count / 2;

        createdLevel.Pieces.AddRange(
            BuildLevelPieces(resultIsRoman, RomanNumeralValues, section, sectionCount)
            );

        return createdLevel;
    }

    public static IEnumerable<Piece> BuildLevelPieces(bool resultIsRoman, List<int> romanNumerals, int section, int sectionCount)
    {
        var newPieces = new List<Piece>();

        // If the width divided by the aspect ratio exceeds the full width, it is clamped to 1 and
        // the height is scaled by the same factor, so 1.5 by 0.06 becomes 1 by 0.04.
        var legendSize = new Size(1.2342857142857144 / GetScreenAspectRatio(), 0.06);
        if (legendSize.Width > 1)
            legendSize = new Size(1, legendSize.Height * (1 / legendSize.Width));

        newPieces.Add(new Pieces.ImagePiece()
        {
            ShowBorder = false,
            BackgroundColor = Colors.Transparent,
            BorderStyle = BorderStyle.Hidden,
            Behaviour = Behaviour.Fixed,
            Position = new Point(.5, .95 - (legendSize.Height / 2)),
            Size = legendSize,
            ImageSource = "TouchGame.Game.Games.RomanNumeralsAssets.Legend.png"
        });

        // The section arrives as a fresh list from ToList, so shuffling it leaves the shared
        // values in order. The four equations index it, so a section needs at least four values.
        var pickedNumerals = GetRomanNumeralIntsSection(romanNumerals, section, sectionCount);
        pickedNumerals.Shuffle();
        pickedNumerals = pickedNumerals.SubList(0, 4).ToList();

        var equationHeight = 0d;
        for (var i = 0; i < 4; i++)
        {
            var pieces = new List<Piece>();
            pieces.Add(new Pieces.TextPiece()
            {
                Behaviour = Behaviour.Fixed,
                Text = resultIsRoman ? pickedNumerals[i].ToString() : RomanNumerals.ToRoman(pickedNumerals[i]),
                BackgroundColor = Colors.LightGray
            });
            pieces.Add(new Pieces.TextPiece()
            {
                Behaviour = Behaviour.Fixed,
                Text = "=",
                BackgroundColor = Colors.LightGray
            });
            pieces.Add(new Pieces.TextPiece()
            {
                Behaviour = Behaviour.SnapTarget,
                Text = "?",
                // right answer is now given as an integer
                ValidSnapPieces = new() { pickedNumerals[i].ToString() }
            });

            if (i == 0)
            {
                // The equations form a two by two grid: 0 and 1 fill the left and right halves,
                // and 2 and 3 sit 1.5 equation heights further along. That offset uses the height
                // read after equation 0 is arranged.
                ArrangePiecesStretch(pieces, pieces.Count, 0.2, true, 0.2, 0.1, 0.5);
                equationHeight = pieces[0].Size.Height;
            }
            else if (i == 1)
                ArrangePiecesStretch(pieces, pieces.Count, 0.2, true, 0.2, 0.5, 0.9);
            else if (i == 2)
                ArrangePiecesStretch(pieces, pieces.Count, 0.2, true, 0.2 + (equationHeight * 1.5), 0.1, 0.5);
            else if (i == 3)
                ArrangePiecesStretch(pieces, pieces.Count, 0.2, true, 0.2 + (equationHeight * 1.5), 0.5, 0.9);

            newPieces.AddRange(pieces);
        }

        // The four answers go in first so they are always offered. The rest of the section fills
        // up to sixteen without duplicates, then random values from the whole list: with six
        // values per section, 4 answers plus 2 others give 6, and ten come at random.
        var showRomanNumerals = new List<int>();
        showRomanNumerals.AddRange(pickedNumerals);
        foreach (var pickedNumeral in GetRomanNumeralIntsSection(romanNumerals, section, sectionCount))
        {
            if (showRomanNumerals.Count >= 16) break;
            if (showRomanNumerals.Contains(pickedNumeral)) continue;
            showRomanNumerals.Add(pickedNumeral);
        }
        while (showRomanNumerals.Count < 16)
        {
            var number = romanNumerals[Random.Next(0, romanNumerals.Count)];
            if (showRomanNumerals.Contains(number)) continue;
            showRomanNumerals.Add(number);
        }
        showRomanNumerals.Shuffle();

        var dragPiecesRow1 = new List<Piece>();
        for (var i = 0; i < 8; i++)
        {
            // Drag pieces show the notation opposite to the prompts, but their Id is always the
            // integer, which is what the snap targets check.
            dragPiecesRow1.Add(new Pieces.TextPiece()
            {
                Behaviour = Behaviour.Draggable,
                Text = !resultIsRoman ? showRomanNumerals[i].ToString() : RomanNumerals.ToRoman(showRomanNumerals[i]),
                Id = showRomanNumerals[i].ToString()
            });
        }
        ArrangePiecesStretch(dragPiecesRow1, dragPiecesRow1.Count, 0.5, true, 0.8, 0, 1);
        // Row two is offset by 1.2 of this height, so row one must be arranged first.
        var dragPieceHeight = dragPiecesRow1[0].Size.Height;


        var dragPiecesRow2 = new List<Piece>();
        for (var i = 8; i < 16; i++)
        {
            dragPiecesRow2.Add(new Pieces.TextPiece()
            {
                Behaviour = Behaviour.Draggable,
                Text = !resultIsRoman ? showRomanNumerals[i].ToString() : RomanNumerals.ToRoman(showRomanNumerals[i]),
                Id = showRomanNumerals[i].ToString()
            });
        }
        ArrangePiecesStretch(dragPiecesRow2, dragPiecesRow2.Count, 0.5, true, 0.8 - (dragPieceHeight * 1.2), 0, 1);

        newPieces.AddRange(dragPiecesRow1);
        newPieces.AddRange(dragPiecesRow2);

        return newPieces;
    }

    // gets the actual romannumerals of one section
    static List<int> GetRomanNumeralIntsSection(List<int> romanNumerals, int section, int sectionCount)
    {
        // Integer division drops the remainder: 23 values in 5 sections give size 4, so indices 20
        // to 22 belong to no section and can appear only as random fillers.
        var sectionSize = romanNumerals.Count / sectionCount;

        return romanNumerals.SubList(section * sectionSize, sectionSize).ToList();
    }
}
