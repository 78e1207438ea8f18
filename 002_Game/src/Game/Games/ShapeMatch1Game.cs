/*
 * Builds shape-matching levels from a row of fixed shapes, a row of "?" targets and a shuffled
 * pool of draggable shapes. Each target accepts only the drag piece carrying its shape's index as
 * Id. BuildLevel turns a level's position into how many targets and drag pieces to make.
 * BuildLevelPieces then draws shape, colour and background combinations from the three static
 * arrays through GetRandomValuesLists. Its two flags switch between those drawn colours and fixed
 * dark blue on white; GetLevel passes false for both.
 */
using Common.Utils;
using System.Linq;
using Microsoft.Maui.Graphics;
using TouchGame.Game.Pieces;

namespace TouchGame.Game.Games;

class ShapeMatch1Game : Game
{
    /// <summary>
    /// There are eight shape types; the colour and background arrays list the same ten colours.
    /// </summary>
    public static ShapePiece.ShapeTypes[] TheShapeTypes = new[] { ShapePiece.ShapeTypes.Circle, ShapePiece.ShapeTypes.Square, ShapePiece.ShapeTypes.Rectangle, ShapePiece.ShapeTypes.Triangle, ShapePiece.ShapeTypes.Star, ShapePiece.ShapeTypes.Pentagon, ShapePiece.ShapeTypes.Oval, ShapePiece.ShapeTypes.Cross };
    public static ShapePiece.ShapeColors[] TheShapeColors = new[] { ShapePiece.ShapeColors.Brown, ShapePiece.ShapeColors.DarkBlue, ShapePiece.ShapeColors.DarkGreen, ShapePiece.ShapeColors.LightBlue, ShapePiece.ShapeColors.LightGreen, ShapePiece.ShapeColors.Orange, ShapePiece.ShapeColors.Pink, ShapePiece.ShapeColors.Purple, ShapePiece.ShapeColors.Red, ShapePiece.ShapeColors.Yellow };
    public static ShapePiece.ShapeColors[] TheShapeBackgroundColors = new[] { ShapePiece.ShapeColors.Brown, ShapePiece.ShapeColors.DarkBlue, ShapePiece.ShapeColors.DarkGreen, ShapePiece.ShapeColors.LightBlue, ShapePiece.ShapeColors.LightGreen, ShapePiece.ShapeColors.Orange, ShapePiece.ShapeColors.Pink, ShapePiece.ShapeColors.Purple, ShapePiece.ShapeColors.Red, ShapePiece.ShapeColors.Yellow };

    public ShapeMatch1Game()
    {
        LevelIds = GenerateLevelIds(13);
    }

    public override Guid Id => new Guid("76233DAE-081B-4022-9883-EF15479D2D00");

    public override string Name => AppResources.Game_ShapeMatch1;

    public override List<Guid> LevelIds { get; set; }

    public override string GameImageSource => "TouchGame.Game.Games.ShapesCategoryAssets.Shapes1GameImage.png";

    public override string? GetLevelImageSource(Guid levelId) => null;

    public override Level? GetLevel(Guid levelId) => BuildLevel(levelId, LevelIds, false, false);

    public static Level BuildLevel(Guid levelId, List<Guid> levelIds, bool randomShapeColor, bool randomBackgroundColor)
    {
        if (!levelIds.Contains(levelId)) return null;

        var index = levelIds.IndexOf(levelId);
        var createdLevel = new Level(levelId, index);

        int pieceCount;
        int dragPieceCount;
        // Counts rise from 3 at index 0 to 8 at index 5. After that, targets drop by one per level
        // (index 6 gives 7, index 12 gives 1) while the pool stays at 8, so the extra shapes act
        // as distractors. Targets never outnumber drag pieces, which the shared index below relies
        // on.
        if (index < 6)
        {
            pieceCount = index + 3;
            dragPieceCount = index + 3;
        }
        else
        {
            pieceCount = -(index - 5) + 8;
            dragPieceCount = 8;
        }

        createdLevel.Pieces.AddRange(
            BuildLevelPieces(pieceCount, dragPieceCount, randomShapeColor, randomBackgroundColor)
            );

        return createdLevel;
    }

    public static IEnumerable<Piece> BuildLevelPieces(int targetPieceCount, int dragPieceCount, bool randomShapeColor, bool randomBackgroundColor)
    {
        // Only dragPieceCount combinations are requested. That covers both loops, because
        // BuildLevel never makes targetPieceCount larger than dragPieceCount.
        var typeValuesList = GetRandomValuesLists(
            new()
            {
                TheShapeTypes.Cast<object>().ToList(),
                TheShapeColors.Cast<object>().ToList(),
                TheShapeBackgroundColors.Cast<object>().ToList()
            },
            dragPieceCount,
            true,
            int.MaxValue
            ); // 0 indicates shape type, 1 shape color, 2 background color

        var newPieces = new List<Piece>();

        var targetPieces = new List<Piece>();
        for (var i = 0; i < targetPieceCount; i++)
        {
            // Target i and drag piece i read the same combination and get the same Id, and this is
            // what makes them a matching pair.
            var args = typeValuesList[i];
            var piece = new Pieces.ShapePiece()
            {
                // the shape here and down below should always be the same because this is a string based comparison
                ShapeType = (ShapePiece.ShapeTypes)args[0],
                ShapeColor = randomShapeColor ? (ShapePiece.ShapeColors)args[1] : ShapePiece.ShapeColors.DarkBlue,
                ShapeBackgroundColor = randomBackgroundColor ? (ShapePiece.ShapeColors)args[2] : ShapePiece.ShapeColors.White
            };
            piece.Behaviour = Behaviour.Fixed;
            piece.Id = i.ToString(); // the ID of each shape is just a number as a string, this is used for answer checking
            targetPieces.Add(piece);
        }

        var snapPieces = new List<Piece>();
        foreach (var piece in targetPieces)
        {
            // There is one target per fixed shape, each accepting only that shape's Id. Drag
            // pieces numbered from targetPieceCount upward match no target.
            var questionmarkPiece = new Pieces.TextPiece()
            {
                Behaviour = Behaviour.SnapTarget,
                Text = "?",
                ValidSnapPieces = new() { piece.Id }
            };
            snapPieces.Add(questionmarkPiece);
        }

        var dragPieces = new List<Piece>();
        for (var i = 0; i < dragPieceCount; i++)
        {
            var args = typeValuesList[i];
            var piece = new Pieces.ShapePiece()
            {
                ShapeType = (ShapePiece.ShapeTypes)args[0],
                ShapeColor = randomShapeColor ? (ShapePiece.ShapeColors)args[1] : ShapePiece.ShapeColors.DarkBlue,
                ShapeBackgroundColor = randomBackgroundColor ? (ShapePiece.ShapeColors)args[2] : ShapePiece.ShapeColors.White
            };
            piece.Behaviour = Behaviour.Draggable;
            piece.Id = i.ToString();
            dragPieces.Add(piece);
        }
        // Shuffling after the Ids are set mixes the on-screen order without breaking the pairs.
        dragPieces.Shuffle();

        // there are always 10 or less
        ArrangePiecesStretch(targetPieces, 10, .5, true, .2, 0, 1);

        // Targets must be arranged first, because this row sits 1.2 target heights from them.
        // BuildLevel always makes at least one target, so element 0 exists.
        ArrangePiecesStretch(snapPieces, 10, .5, true, .2 + targetPieces[0].Size.Height * 1.2, 0, 1);

        ArrangePiecesStretch(dragPieces.SubList(0, Math.Min(dragPieces.Count, 10)), 10, .5, true, .8, 0, 1);
        // A second drag row, offset by 1.2 piece heights, is only laid out above ten drag pieces,
        // which BuildLevel's maximum of 8 never reaches.
        if (dragPieceCount > 10)
            ArrangePiecesStretch(dragPieces.SubList(10, Math.Min(dragPieces.Count - 10, 10)), 10, .5, true, .8 - dragPieces[0].Size.Height * 1.2, 0, 1);

        newPieces.AddRange(targetPieces);
        newPieces.AddRange(snapPieces);
        newPieces.AddRange(dragPieces);

        return newPieces;
    }
}
