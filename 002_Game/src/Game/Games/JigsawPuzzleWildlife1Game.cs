/*
 * Builds the pieces for a picture jigsaw level, and defines the 2x2 wildlife variant plus 3x3 and
 * 4x4 siblings that share its twelve-picture list. BuildLevelPieces, which every puzzle class in
 * the document calls, sizes a grid from App.WindowSize and the picture's aspect ratio and places
 * it near the top. It adds one hidden snap target per cell keyed "column,row", then creates one
 * draggable piece per cell whose Id is that same key. It reorders the pieces with Shuffle and lays
 * them out in a tray of one or two bottom rows plus left and right side columns.
 */
using Common.Utils;
using TouchGame.Game.Pieces;

namespace TouchGame.Game.Games;

class JigsawPuzzleWildlife1Game : Game
{
    public JigsawPuzzleWildlife1Game()
    {
        // The count of 12 matches the twelve entries in WildlifePictures; the level position
        // doubles as the picture index.
        LevelIds = GenerateLevelIds(12);
    }

    public override Guid Id => new Guid("692C62BA-6144-4D2C-81B8-A5CBC1083500");
    public override string Name => AppResources.Game_JigsawPuzzleWildlife1;
    public override List<Guid> LevelIds { get; set; }
    public override string GameImageSource => "TouchGame.Game.Games.JigsawPuzzleAssets.Wildlife.Wildlife2x2.jpg";

    public override string GetLevelImageSource(Guid levelId)
    {
        // No membership check is made; an unknown id yields IndexOf -1 and the list indexer throws
        // ArgumentOutOfRangeException.
        return WildlifePictures[LevelIds.IndexOf(levelId)].ImageSource;
    }

    public override Level? GetLevel(Guid levelId)
    {
        // Foreign ids return null before any index lookup happens.
        if (!LevelIds.Contains(levelId)) return null;
        var picIndex = LevelIds.IndexOf(levelId);

        var level = new Level(levelId, picIndex);
        level.Pieces.AddRange(BuildLevelPieces(WildlifePictures[picIndex], columns: 2, rows: 2, easy: false));

        return level;
    }

    /// <summary>
    /// A public static list shared with the 3x3 and 4x4 variants below; entry order maps level
    /// positions to pictures, so reordering changes existing levels.
    /// </summary>
    public static List<Picture> WildlifePictures = new()
    {
        new Picture
        {
            ImageSource = "TouchGame.Game.Games.JigsawPuzzleAssets.Wildlife.Elephant.jpg",
            ImageSourceGray = "TouchGame.Game.Games.JigsawPuzzleAssets.Wildlife.ElephantGray.jpg",
            ImageSourcePieces = "TouchGame.Game.Games.JigsawPuzzleAssets.Wildlife.Pieces.Elephant-{0}-{1}-{2}-{3}.jpg",
            Width = 600,
            Height = 450
        },
        new Picture
        {
            ImageSource = "TouchGame.Game.Games.JigsawPuzzleAssets.Wildlife.Lion.jpg",
            ImageSourceGray = "TouchGame.Game.Games.JigsawPuzzleAssets.Wildlife.LionGray.jpg",
            ImageSourcePieces = "TouchGame.Game.Games.JigsawPuzzleAssets.Wildlife.Pieces.Lion-{0}-{1}-{2}-{3}.jpg",
            Width = 600,
            Height = 450
        },
        new Picture
        {
            ImageSource = "TouchGame.Game.Games.JigsawPuzzleAssets.Wildlife.Crocodile.jpg",
            ImageSourceGray = "TouchGame.Game.Games.JigsawPuzzleAssets.Wildlife.CrocodileGray.jpg",
            ImageSourcePieces = "TouchGame.Game.Games.JigsawPuzzleAssets.Wildlife.Pieces.Crocodile-{0}-{1}-{2}-{3}.jpg",
            Width = 600,
            Height = 450
        },
        new Picture
        {
            ImageSource = "TouchGame.Game.Games.JigsawPuzzleAssets.Wildlife.Giraffe.jpg",
            ImageSourceGray = "TouchGame.Game.Games.JigsawPuzzleAssets.Wildlife.GiraffeGray.jpg",
            ImageSourcePieces = "TouchGame.Game.Games.JigsawPuzzleAssets.Wildlife.Pieces.Giraffe-{0}-{1}-{2}-{3}.jpg",
            Width = 600,
            Height = 450
        },
        new Picture
        {
            ImageSource = "TouchGame.Game.Games.JigsawPuzzleAssets.Wildlife.Gorilla.jpg",
            ImageSourceGray = "TouchGame.Game.Games.JigsawPuzzleAssets.Wildlife.GorillaGray.jpg",
            ImageSourcePieces = "TouchGame.Game.Games.JigsawPuzzleAssets.Wildlife.Pieces.Gorilla-{0}-{1}-{2}-{3}.jpg",
            Width = 600,
            Height = 450
        },
        new Picture
        {
            ImageSource = "TouchGame.Game.Games.JigsawPuzzleAssets.Wildlife.leopard.jpg",
            ImageSourceGray = "TouchGame.Game.Games.JigsawPuzzleAssets.Wildlife.leopardGray.jpg",
            ImageSourcePieces = "TouchGame.Game.Games.JigsawPuzzleAssets.Wildlife.Pieces.leopard-{0}-{1}-{2}-{3}.jpg",
            Width = 600,
            Height = 450
        },
        new Picture
        {
            ImageSource = "TouchGame.Game.Games.JigsawPuzzleAssets.Wildlife.Monkey.jpg",
            ImageSourceGray = "TouchGame.Game.Games.JigsawPuzzleAssets.Wildlife.MonkeyGray.jpg",
            ImageSourcePieces = "TouchGame.Game.Games.JigsawPuzzleAssets.Wildlife.Pieces.Monkey-{0}-{1}-{2}-{3}.jpg",
            Width = 600,
            Height = 450
        },
        new Picture
        {
            ImageSource = "TouchGame.Game.Games.JigsawPuzzleAssets.Wildlife.Parrot.jpg",
            ImageSourceGray = "TouchGame.Game.Games.JigsawPuzzleAssets.Wildlife.ParrotGray.jpg",
            ImageSourcePieces = "TouchGame.Game.Games.JigsawPuzzleAssets.Wildlife.Pieces.Parrot-{0}-{1}-{2}-{3}.jpg",
            Width = 600,
            Height = 450
        },
        new Picture
        {
            ImageSource = "TouchGame.Game.Games.JigsawPuzzleAssets.Wildlife.Rhino.jpg",
            ImageSourceGray = "TouchGame.Game.Games.JigsawPuzzleAssets.Wildlife.RhinoGray.jpg",
            ImageSourcePieces = "TouchGame.Game.Games.JigsawPuzzleAssets.Wildlife.Pieces.Rhino-{0}-{1}-{2}-{3}.jpg",
            Width = 600,
            Height = 450
        },
        new Picture
        {
            ImageSource = "TouchGame.Game.Games.JigsawPuzzleAssets.Wildlife.Tiger.jpg",
            ImageSourceGray = "TouchGame.Game.Games.JigsawPuzzleAssets.Wildlife.TigerGray.jpg",
            ImageSourcePieces = "TouchGame.Game.Games.JigsawPuzzleAssets.Wildlife.Pieces.Tiger-{0}-{1}-{2}-{3}.jpg",
            Width = 600,
            Height = 450
        },
        new Picture
        {
            ImageSource = "TouchGame.Game.Games.JigsawPuzzleAssets.Wildlife.Zebra.jpg",
            ImageSourceGray = "TouchGame.Game.Games.JigsawPuzzleAssets.Wildlife.ZebraGray.jpg",
            ImageSourcePieces = "TouchGame.Game.Games.JigsawPuzzleAssets.Wildlife.Pieces.Zebra-{0}-{1}-{2}-{3}.jpg",
            Width = 600,
            Height = 450
        },
        new Picture
        {
            ImageSource = "TouchGame.Game.Games.JigsawPuzzleAssets.Wildlife.BlueFrog.jpg",
            ImageSourceGray = "TouchGame.Game.Games.JigsawPuzzleAssets.Wildlife.BlueFrogGray.jpg",
            ImageSourcePieces = "TouchGame.Game.Games.JigsawPuzzleAssets.Wildlife.Pieces.BlueFrog-{0}-{1}-{2}-{3}.jpg",
            Width = 600,
            Height = 450
        }
    };

    /// <summary>
    /// Describes one puzzle picture: the full image, a gray guide image, a name pattern for its
    /// pre-cut pieces, and its pixel size. BuildLevelPieces reads Width and Height only as an
    /// aspect ratio.
    /// </summary>
    public class Picture
    {
        public string ImageSource { get; set; }
        public string ImageSourceGray { get; set; }
        /// <summary>
        /// The format placeholders are {0}=columns, {1}=rows, {2}=column, {3}=row, matching the
        /// argument order of the string.Format call in BuildLevelPieces.
        /// </summary>
        public string ImageSourcePieces { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
    }

    /// <summary>
    /// Returns the background first, then the targets in column-major order, then the shuffled
    /// draggable pieces. All positions are recomputed from the current App.WindowSize on every
    /// call, so a level built at one window size keeps those coordinates.
    /// </summary>
    public static IEnumerable<Piece> BuildLevelPieces(Picture picture, int columns, int rows, bool easy)
    {
        var pieces = new List<Piece>();

        // The grid may use two thirds of the window height minus 100, split over the rows.
        // Example: height 800 and 4 rows gives (533.33 - 100) / 4 = 108.33, which rounds to 108.
        var pieceMaxHeight = (int)Math.Round((App.WindowSize.Height / 1.5 - 100) / rows);
        // Width follows the picture ratio scaled by rows/columns, so the grid as a whole keeps the
        // picture's shape. Example: 108 * (600/450) * (4/4) = 144.
        var pieceWidth = (int)Math.Round(pieceMaxHeight * ((double)picture.Width / (double)picture.Height) * ((double)rows / (double)columns));

        var puzzleY = 60;
        // This centres the grid horizontally: with a width of 1200 and 4 columns of 144, left =
        // (1200 - 576) / 2 = 312. The background piece that follows covers this whole grid; when
        // easy is set it shows the gray image, otherwise it has no image.
        var puzzleLeft = (int)Math.Round((App.WindowSize.Width - pieceWidth * columns) / 2.0);

        //add the image as a background image
        if (easy)
            pieces.Add(new ImagePiece { Behaviour = Behaviour.Fixed, ImageSource = picture.ImageSourceGray, AbsoluteBounds = new Rect(puzzleLeft, puzzleY, pieceWidth * columns, pieceMaxHeight * rows), BorderStyle = BorderStyle.Hidden });
        else
            pieces.Add(new ImagePiece { Behaviour = Behaviour.Fixed, AbsoluteBounds = new Rect(puzzleLeft, puzzleY, pieceWidth * columns, pieceMaxHeight * rows), BorderStyle = BorderStyle.Hidden });

        //add Target pieces
        for (var column = 0; column < columns; column++)
        {
            // The loops run column-major, so for a 2x2 grid the targets are added as 0,0 then 0,1
            // then 1,0 then 1,1.
            for (var row = 0; row < rows; row++)
            {
                // Each cell is offset by whole multiples of the piece size from the grid origin,
                // so adjacent targets share edges with no gaps.
                var rect = new Rect(puzzleLeft + pieceWidth * column, puzzleY + pieceMaxHeight * row, pieceWidth, pieceMaxHeight).Round();

                // A target accepts only the piece whose Id equals its "column,row" key, so each
                // piece has exactly one valid slot.
                var target = new JigsawPuzzleTargetPiece
                {
                    Behaviour = Behaviour.SnapTarget,
                    AbsoluteBounds = rect,
                    BorderStyle = BorderStyle.Hidden,
                    ValidSnapPieces = new List<string> { $"{column},{row}" }
                };

                pieces.Add(target);
            }
        }

        //add pieces
        var jigsawPieces = new List<Piece>();
        for (var column = 0; column < columns; column++)
        {
            for (var row = 0; row < rows; row++)
            {
                // The image name comes from the picture's pattern, and the edge flags mark cells
                // on the grid border; in a 1x1 grid all four flags would be true.
                var piece = new JigsawPuzzlePiece
                {
                    Behaviour = Behaviour.Draggable,
                    ImageSource = string.Format(picture.ImageSourcePieces, columns, rows, column, row),
                    LeftEdge = column == 0,
                    TopEdge = row == 0,
                    RightEdge = column == (columns - 1),
                    BottomEdge = row == (rows - 1),
                    BorderStyle = BorderStyle.Hidden,
                    Id = $"{column},{row}"
                };

                jigsawPieces.Add(piece);
            }
        }

        // The layout below assigns tray slots strictly by list index, so slot i receives whichever
        // piece Shuffle leaves at position i.
        jigsawPieces.Shuffle();

        //layout pieces
        var pieceWidthWithPadding = pieceWidth + 15;
        // This counts how many padded pieces fit across the bottom row. Example: (1200 - 15) /
        // (144 + 15) = 7.45, which truncates to 7; the Min then caps it at the piece count.
        var hpieces = (int)((App.WindowSize.Width - 15) / pieceWidthWithPadding);
        hpieces = Math.Min(hpieces, jigsawPieces.Count);

        var vpieces = 0;
        // A second bottom row is used only if the space under the grid fits two rows plus three
        // 15-pixel gaps. Example: 800 - 60 - 432 = 308 >= 261, so vpieces = min(7, 16 - 7) = 7.
        if ((App.WindowSize.Height - puzzleY - rows * pieceMaxHeight) >= 15 + pieceMaxHeight + 15 + pieceMaxHeight + 15)
            vpieces = Math.Min(hpieces, jigsawPieces.Count - hpieces);

        // count-(h-v) differs from count-h-v by 2v, so this tests whether the leftover for the
        // side columns is odd; the halving below would otherwise leave one piece unplaced.
        // Example: 2x2 on a 1200-wide window gives h=3, v=0 and leftover 1, so h drops to 2 and
        // leftover becomes 2.
        if (hpieces + vpieces < jigsawPieces.Count && (jigsawPieces.Count - (hpieces - vpieces)) % 2 == 1)
        {
            if (vpieces > 0) vpieces--;
            else hpieces--;
        }

        // This spreads the row from x=15 to width-15. Example: (1200 - 30 - 7*144) / 6 = 27. A
        // single piece gets no padding and sits at x=15.
        var paddingBetween = hpieces == 1 ? 0 : (int)(App.WindowSize.Width - 15 - 15 - hpieces * pieceWidth) / (hpieces - 1);
        for (var i = 0; i < hpieces; i++)
        {
            // The bottom row sits 15 pixels above the window's bottom edge: 800 - 15 - 108 = 677.
            jigsawPieces[i].AbsoluteBounds = new Rect(15 + (pieceWidth + paddingBetween) * i, App.WindowSize.Height - 15 - pieceMaxHeight, pieceWidth, pieceMaxHeight);
        }

        if (vpieces > 0)
        {
            // The second row uses its own padding because it may hold fewer pieces than the bottom
            // row.
            var paddingBetween2 = vpieces == 1 ? 0 : (int)(App.WindowSize.Width - 15 - 15 - vpieces * pieceWidth) / (vpieces - 1);
            for (var i = 0; i < vpieces; i++)
            {
                // The second row sits one row-plus-gap higher: 800 - 2*(15 + 108) = 554.
                jigsawPieces[hpieces + i].AbsoluteBounds = new Rect(15 + (pieceWidth + paddingBetween2) * i, App.WindowSize.Height - ((15 + pieceMaxHeight) * 2), pieceWidth, pieceMaxHeight);
            }
        }

        // The first half of the leftover pieces stack up the left edge at x=15; the parity
        // adjustment above guarantees that the halving drops nothing.
        for (var i = 0; i < (jigsawPieces.Count - hpieces - vpieces) / 2; i++)
        {
            // Stacking starts two rows up, or three if a second row exists (Math.Min(1, vpieces)).
            // Example: 800 - 123*3 = 431, just above the second row. Negative positions clamp to
            // 0, so overflow pieces pile at the top.
            jigsawPieces[hpieces + vpieces + i].AbsoluteBounds = new Rect(15, Math.Max(App.WindowSize.Height - (pieceMaxHeight + 15) * (Math.Min(1, vpieces) + i + 2), 0), pieceWidth, pieceMaxHeight);
        }

        for (var i = 0; i < (jigsawPieces.Count - hpieces - vpieces) / 2; i++)
        {
            // The second half mirrors the left column at x = width - pieceWidth - 15, using the
            // same heights, so the left and right stacks line up.
            jigsawPieces[hpieces + vpieces + (jigsawPieces.Count - hpieces - vpieces) / 2 + i].AbsoluteBounds = new Rect(App.WindowSize.Width - pieceWidth - 15, Math.Max(App.WindowSize.Height - (pieceMaxHeight + 15) * (Math.Min(1, vpieces) + i + 2), 0), pieceWidth, pieceMaxHeight);
        }

        // Draggable pieces are appended after the background and targets, in their shuffled order.
        pieces.AddRange(jigsawPieces);

        return pieces;
    }
}

class JigsawPuzzleWildlife2Game : Game
{
    public JigsawPuzzleWildlife2Game()
    {
        LevelIds = GenerateLevelIds(12);
    }

    public override Guid Id => new Guid("0D6CEE18-556C-4949-A8A2-24F5070DA100");
    public override string Name => AppResources.Game_JigsawPuzzleWildlife2;
    public override List<Guid> LevelIds { get; set; }
    public override string GameImageSource => "TouchGame.Game.Games.JigsawPuzzleAssets.Wildlife.Wildlife3x3.jpg";

    public override string GetLevelImageSource(Guid levelId)
    {
        return JigsawPuzzleWildlife1Game.WildlifePictures[LevelIds.IndexOf(levelId)].ImageSource;
    }

    public override Level? GetLevel(Guid levelId)
    {
        if (!LevelIds.Contains(levelId)) return null;
        var picIndex = LevelIds.IndexOf(levelId);

        var level = new Level(levelId, picIndex);
        level.Pieces.AddRange(JigsawPuzzleWildlife1Game.BuildLevelPieces(JigsawPuzzleWildlife1Game.WildlifePictures[picIndex], columns: 3, rows: 3, easy: false));

        return level;
    }
}

class JigsawPuzzleWildlife3Game : Game
{
    public JigsawPuzzleWildlife3Game()
    {
        LevelIds = GenerateLevelIds(12);
    }

    public override Guid Id => new Guid("0990A68E-0CDE-435B-B983-ECB749F22E00");
    public override string Name => AppResources.Game_JigsawPuzzleWildlife3;
    public override List<Guid> LevelIds { get; set; }
    public override string GameImageSource => "TouchGame.Game.Games.JigsawPuzzleAssets.Wildlife.Wildlife4x4.jpg";

    public override string GetLevelImageSource(Guid levelId)
    {
        return JigsawPuzzleWildlife1Game.WildlifePictures[LevelIds.IndexOf(levelId)].ImageSource;
    }

    public override Level? GetLevel(Guid levelId)
    {
        if (!LevelIds.Contains(levelId)) return null;
        var picIndex = LevelIds.IndexOf(levelId);

        var level = new Level(levelId, picIndex);
        level.Pieces.AddRange(JigsawPuzzleWildlife1Game.BuildLevelPieces(JigsawPuzzleWildlife1Game.WildlifePictures[picIndex], columns: 4, rows: 4, easy: false));

        return level;
    }
}
