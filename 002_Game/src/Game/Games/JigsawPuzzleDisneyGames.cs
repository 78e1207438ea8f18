/*
 * Four plain puzzle variants with 2x2 to 5x5 grids, built on one static list of twelve pictures
 * that this file owns and that the easy variants also read. Each level id's position in LevelIds
 * indexes that list. GetLevel validates the id, then hands the chosen picture and grid size to
 * JigsawPuzzleWildlife1Game.BuildLevelPieces with easy: false, so no guide image appears behind
 * the grid. Nothing is cached: each GetLevel call builds new pieces.
 */
using Common.Utils;
using TouchGame.Game.Pieces;

namespace TouchGame.Game.Games;

class JigsawPuzzleDisney1Game : Game
{
    public JigsawPuzzleDisney1Game()
    {
        // The count of 12 must stay equal to the number of entries in the picture list below,
        // because the level position is used directly as the picture index.
        LevelIds = GenerateLevelIds(12);
    }

    public override Guid Id => new Guid("D9C976BB-D527-4EDA-8A93-D11B5AC25F00");
    public override string Name => AppResources.Game_JigsawPuzzleDisney1;
    public override List<Guid> LevelIds { get; set; }
    public override string GameImageSource => "TouchGame.Game.Games.JigsawPuzzleAssets.Disney.Disney2x2.jpg";

    public override string GetLevelImageSource(Guid levelId)
    {
        // An id missing from LevelIds makes IndexOf return -1, and the indexer throws; only
        // GetLevel checks membership first.
        return DisneyPictures[LevelIds.IndexOf(levelId)].ImageSource;
    }

    public override Level? GetLevel(Guid levelId)
    {
        // This returns null for foreign ids, so callers can probe ids from other games without an
        // exception.
        if (!LevelIds.Contains(levelId)) return null;
        // Example: the third id in LevelIds gives picIndex 2, which selects the third picture and
        // is also passed into the Level.
        var picIndex = LevelIds.IndexOf(levelId);

        var level = new Level(levelId, picIndex);
        // With easy: false the background piece gets only its bounds and no image, so the player
        // works without a guide.
        level.Pieces.AddRange(JigsawPuzzleWildlife1Game.BuildLevelPieces(DisneyPictures[picIndex], columns: 2, rows: 2, easy: false));

        return level;
    }

    /// <summary>
    /// This is a public static mutable list read by all eight puzzle classes in the document; its
    /// order decides which picture each level position shows, so inserting or reordering entries
    /// changes the content behind existing level ids. Every entry is 600x450, and only that 4:3
    /// ratio feeds into the piece sizing.
    /// </summary>
    public static List<JigsawPuzzleWildlife1Game.Picture> DisneyPictures = new()
    {
        new JigsawPuzzleWildlife1Game.Picture
        {
            // ImageSourcePieces is later filled by string.Format with columns, rows, column and
            // row, so grid 3x3 cell (0,2) resolves to "...-3-3-0-2.jpg". A file is needed for
            // every cell of each grid size requested, from 2x2 up to 5x5.
            ImageSource = "TouchGame.Game.Games.JigsawPuzzleAssets.Disney.Nemo.jpg",
            ImageSourceGray = "TouchGame.Game.Games.JigsawPuzzleAssets.Disney.NemoGray.jpg",
            ImageSourcePieces = "TouchGame.Game.Games.JigsawPuzzleAssets.Disney.Pieces.Nemo-{0}-{1}-{2}-{3}.jpg",
            Width = 600,
            Height = 450
        },
        new JigsawPuzzleWildlife1Game.Picture
        {
            ImageSource = "TouchGame.Game.Games.JigsawPuzzleAssets.Disney.Bambi.jpg",
            ImageSourceGray = "TouchGame.Game.Games.JigsawPuzzleAssets.Disney.BambiGray.jpg",
            ImageSourcePieces = "TouchGame.Game.Games.JigsawPuzzleAssets.Disney.Pieces.Bambi-{0}-{1}-{2}-{3}.jpg",
            Width = 600,
            Height = 450
        },
        new JigsawPuzzleWildlife1Game.Picture
        {
            ImageSource = "TouchGame.Game.Games.JigsawPuzzleAssets.Disney.Cars.jpg",
            ImageSourceGray = "TouchGame.Game.Games.JigsawPuzzleAssets.Disney.CarsGray.jpg",
            ImageSourcePieces = "TouchGame.Game.Games.JigsawPuzzleAssets.Disney.Pieces.Cars-{0}-{1}-{2}-{3}.jpg",
            Width = 600,
            Height = 450
        },
        new JigsawPuzzleWildlife1Game.Picture
        {
            ImageSource = "TouchGame.Game.Games.JigsawPuzzleAssets.Disney.Cinderella.jpg",
            ImageSourceGray = "TouchGame.Game.Games.JigsawPuzzleAssets.Disney.CinderellaGray.jpg",
            ImageSourcePieces = "TouchGame.Game.Games.JigsawPuzzleAssets.Disney.Pieces.Cinderella-{0}-{1}-{2}-{3}.jpg",
            Width = 600,
            Height = 450
        },
        new JigsawPuzzleWildlife1Game.Picture
        {
            ImageSource = "TouchGame.Game.Games.JigsawPuzzleAssets.Disney.Dumbo.jpg",
            ImageSourceGray = "TouchGame.Game.Games.JigsawPuzzleAssets.Disney.DumboGray.jpg",
            ImageSourcePieces = "TouchGame.Game.Games.JigsawPuzzleAssets.Disney.Pieces.Dumbo-{0}-{1}-{2}-{3}.jpg",
            Width = 600,
            Height = 450
        },
        new JigsawPuzzleWildlife1Game.Picture
        {
            ImageSource = "TouchGame.Game.Games.JigsawPuzzleAssets.Disney.MickeyMouse.jpg",
            ImageSourceGray = "TouchGame.Game.Games.JigsawPuzzleAssets.Disney.MickeyMouseGray.jpg",
            ImageSourcePieces = "TouchGame.Game.Games.JigsawPuzzleAssets.Disney.Pieces.MickeyMouse-{0}-{1}-{2}-{3}.jpg",
            Width = 600,
            Height = 450
        },
        new JigsawPuzzleWildlife1Game.Picture
        {
            ImageSource = "TouchGame.Game.Games.JigsawPuzzleAssets.Disney.Shrek.jpg",
            ImageSourceGray = "TouchGame.Game.Games.JigsawPuzzleAssets.Disney.ShrekGray.jpg",
            ImageSourcePieces = "TouchGame.Game.Games.JigsawPuzzleAssets.Disney.Pieces.Shrek-{0}-{1}-{2}-{3}.jpg",
            Width = 600,
            Height = 450
        },
        new JigsawPuzzleWildlife1Game.Picture
        {
            ImageSource = "TouchGame.Game.Games.JigsawPuzzleAssets.Disney.Stitch.jpg",
            ImageSourceGray = "TouchGame.Game.Games.JigsawPuzzleAssets.Disney.StitchGray.jpg",
            ImageSourcePieces = "TouchGame.Game.Games.JigsawPuzzleAssets.Disney.Pieces.Stitch-{0}-{1}-{2}-{3}.jpg",
            Width = 600,
            Height = 450
        },
        new JigsawPuzzleWildlife1Game.Picture
        {
            ImageSource = "TouchGame.Game.Games.JigsawPuzzleAssets.Disney.TheLittleMermaid.jpg",
            ImageSourceGray = "TouchGame.Game.Games.JigsawPuzzleAssets.Disney.TheLittleMermaidGray.jpg",
            ImageSourcePieces = "TouchGame.Game.Games.JigsawPuzzleAssets.Disney.Pieces.TheLittleMermaid-{0}-{1}-{2}-{3}.jpg",
            Width = 600,
            Height = 450
        },
        new JigsawPuzzleWildlife1Game.Picture
        {
            ImageSource = "TouchGame.Game.Games.JigsawPuzzleAssets.Disney.ToyStory.jpg",
            ImageSourceGray = "TouchGame.Game.Games.JigsawPuzzleAssets.Disney.ToyStoryGray.jpg",
            ImageSourcePieces = "TouchGame.Game.Games.JigsawPuzzleAssets.Disney.Pieces.ToyStory-{0}-{1}-{2}-{3}.jpg",
            Width = 600,
            Height = 450
        },
        new JigsawPuzzleWildlife1Game.Picture
        {
            ImageSource = "TouchGame.Game.Games.JigsawPuzzleAssets.Disney.WinnieThePooh.jpg",
            ImageSourceGray = "TouchGame.Game.Games.JigsawPuzzleAssets.Disney.WinnieThePoohGray.jpg",
            ImageSourcePieces = "TouchGame.Game.Games.JigsawPuzzleAssets.Disney.Pieces.WinnieThePooh-{0}-{1}-{2}-{3}.jpg",
            Width = 600,
            Height = 450
        },
        new JigsawPuzzleWildlife1Game.Picture
        {
            ImageSource = "TouchGame.Game.Games.JigsawPuzzleAssets.Disney.Bolt.jpg",
            ImageSourceGray = "TouchGame.Game.Games.JigsawPuzzleAssets.Disney.BoltGray.jpg",
            ImageSourcePieces = "TouchGame.Game.Games.JigsawPuzzleAssets.Disney.Pieces.Bolt-{0}-{1}-{2}-{3}.jpg",
            Width = 600,
            Height = 450
        }
    };
}

class JigsawPuzzleDisney2Game : Game
{
    public JigsawPuzzleDisney2Game()
    {
        LevelIds = GenerateLevelIds(12);
    }

    /// <summary>
    /// The Id is a fixed constant rather than generated, so it stays the same on every run.
    /// </summary>
    public override Guid Id => new Guid("89E12717-862C-461D-A166-A93B4AD21800");
    public override string Name => AppResources.Game_JigsawPuzzleDisney2;
    public override List<Guid> LevelIds { get; set; }
    public override string GameImageSource => "TouchGame.Game.Games.JigsawPuzzleAssets.Disney.Disney3x3.jpg";

    public override string GetLevelImageSource(Guid levelId)
    {
        // This method shares the picture list with JigsawPuzzleDisney1Game, so level N here shows
        // the same picture as level N in every other variant that uses the list.
        return JigsawPuzzleDisney1Game.DisneyPictures[LevelIds.IndexOf(levelId)].ImageSource;
    }

    public override Level? GetLevel(Guid levelId)
    {
        if (!LevelIds.Contains(levelId)) return null;
        var picIndex = LevelIds.IndexOf(levelId);

        var level = new Level(levelId, picIndex);
        // A 3x3 grid gives 9 targets and 9 shuffled draggable pieces; easy: false leaves the
        // background without an image.
        level.Pieces.AddRange(JigsawPuzzleWildlife1Game.BuildLevelPieces(JigsawPuzzleDisney1Game.DisneyPictures[picIndex], columns: 3, rows: 3, easy: false));

        return level;
    }
}

class JigsawPuzzleDisney3Game : Game
{
    public JigsawPuzzleDisney3Game()
    {
        LevelIds = GenerateLevelIds(12);
    }

    public override Guid Id => new Guid("BB55C330-B0F1-45B3-84BE-A2AE9650EE00");
    public override string Name => AppResources.Game_JigsawPuzzleDisney3;
    public override List<Guid> LevelIds { get; set; }
    public override string GameImageSource => "TouchGame.Game.Games.JigsawPuzzleAssets.Disney.Disney4x4.jpg";

    public override string GetLevelImageSource(Guid levelId)
    {
        // The same unchecked lookup applies: an unknown id gives index -1 and the indexer throws.
        return JigsawPuzzleDisney1Game.DisneyPictures[LevelIds.IndexOf(levelId)].ImageSource;
    }

    public override Level? GetLevel(Guid levelId)
    {
        if (!LevelIds.Contains(levelId)) return null;
        var picIndex = LevelIds.IndexOf(levelId);

        var level = new Level(levelId, picIndex);
        // With a 4x4 grid there are 16 cells, each a quarter of the grid height tall.
        level.Pieces.AddRange(JigsawPuzzleWildlife1Game.BuildLevelPieces(JigsawPuzzleDisney1Game.DisneyPictures[picIndex], columns: 4, rows: 4, easy: false));

        return level;
    }
}

class JigsawPuzzleDisney4Game : Game
{
    public JigsawPuzzleDisney4Game()
    {
        LevelIds = GenerateLevelIds(12);
    }

    public override Guid Id => new Guid("13700EFE-7B31-49E0-A245-F987A97A0500");
    public override string Name => AppResources.Game_JigsawPuzzleDisney4;
    public override List<Guid> LevelIds { get; set; }
    public override string GameImageSource => "TouchGame.Game.Games.JigsawPuzzleAssets.Disney.Disney5x5.jpg";

    public override string GetLevelImageSource(Guid levelId)
    {
        // The picture comes from the shared list; the grid size has no effect on which picture is
        // shown.
        return JigsawPuzzleDisney1Game.DisneyPictures[LevelIds.IndexOf(levelId)].ImageSource;
    }

    public override Level? GetLevel(Guid levelId)
    {
        if (!LevelIds.Contains(levelId)) return null;
        var picIndex = LevelIds.IndexOf(levelId);

        var level = new Level(levelId, picIndex);
        // With a 5x5 grid there are 25 pieces, and the piece file names resolve with
        // "-5-5-column-row".
        level.Pieces.AddRange(JigsawPuzzleWildlife1Game.BuildLevelPieces(JigsawPuzzleDisney1Game.DisneyPictures[picIndex], columns: 5, rows: 5, easy: false));

        return level;
    }
}
