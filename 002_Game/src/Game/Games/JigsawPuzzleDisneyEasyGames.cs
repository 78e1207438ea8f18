/*
 * Four puzzle variants that reuse the twelve-picture list held by JigsawPuzzleDisney1Game and the
 * piece builder in JigsawPuzzleWildlife1Game. They differ only in grid size (2x2, 3x3, 4x4, 5x5)
 * and cover image. Every one passes easy: true, so the builder lays the picture's gray copy under
 * the grid as a guide. A level id's position in LevelIds picks the picture, and GetLevel builds a
 * fresh piece set on every call.
 */
using TouchGame.Game.Pieces;

namespace TouchGame.Game.Games;

class JigsawPuzzleDisneyEasy1Game : Game
{
    public JigsawPuzzleDisneyEasy1Game()
    {
        // The count of 12 matches the twelve pictures in the shared list; the picture index is the
        // level's position, so the two lengths must stay equal.
        LevelIds = GenerateLevelIds(12);
    }

    public override Guid Id => new Guid("26C25653-1570-4008-A6EB-0EC2C3792500");
    public override string Name => AppResources.Game_JigsawPuzzleDisneyEasy1;
    public override List<Guid> LevelIds { get; set; }
    public override string GameImageSource => "TouchGame.Game.Games.JigsawPuzzleAssets.Disney.DisneyEasy2x2.jpg";

    public override string GetLevelImageSource(Guid levelId)
    {
        // There is no membership check here: an id not in LevelIds gives IndexOf -1, and the List
        // indexer then throws ArgumentOutOfRangeException, so callers must pass ids taken from
        // LevelIds.
        return JigsawPuzzleDisney1Game.DisneyPictures[LevelIds.IndexOf(levelId)].ImageSource;
    }

    public override Level? GetLevel(Guid levelId)
    {
        // Unlike GetLevelImageSource, an unknown id returns null here instead of throwing.
        if (!LevelIds.Contains(levelId)) return null;
        var picIndex = LevelIds.IndexOf(levelId);

        var level = new Level(levelId, picIndex);
        // easy: true makes the fixed background show the gray image; columns and rows set both the
        // grid and the pre-cut piece file names the pattern resolves to, e.g. "-2-2-1-0" for
        // column 1, row 0.
        level.Pieces.AddRange(JigsawPuzzleWildlife1Game.BuildLevelPieces(JigsawPuzzleDisney1Game.DisneyPictures[picIndex], columns: 2, rows: 2, easy: true));

        return level;
    }
}

class JigsawPuzzleDisneyEasy2Game : Game
{
    public JigsawPuzzleDisneyEasy2Game()
    {
        LevelIds = GenerateLevelIds(12);
    }

    public override Guid Id => new Guid("E5681AD9-9E65-4FBF-904E-5837EEB72000");
    public override string Name => AppResources.Game_JigsawPuzzleDisneyEasy2;
    public override List<Guid> LevelIds { get; set; }
    public override string GameImageSource => "TouchGame.Game.Games.JigsawPuzzleAssets.Disney.DisneyEasy3x3.jpg";

    public override string GetLevelImageSource(Guid levelId)
    {
        return JigsawPuzzleDisney1Game.DisneyPictures[LevelIds.IndexOf(levelId)].ImageSource;
    }

    public override Level? GetLevel(Guid levelId)
    {
        if (!LevelIds.Contains(levelId)) return null;
        var picIndex = LevelIds.IndexOf(levelId);

        var level = new Level(levelId, picIndex);
        // A 3x3 grid yields 9 hidden targets and 9 draggable pieces on top of the background.
        level.Pieces.AddRange(JigsawPuzzleWildlife1Game.BuildLevelPieces(JigsawPuzzleDisney1Game.DisneyPictures[picIndex], columns: 3, rows: 3, easy: true));

        return level;
    }
}

class JigsawPuzzleDisneyEasy3Game : Game
{
    public JigsawPuzzleDisneyEasy3Game()
    {
        LevelIds = GenerateLevelIds(12);
    }

    public override Guid Id => new Guid("11A120F3-7B1B-4774-A725-D84BD8A41100");
    public override string Name => AppResources.Game_JigsawPuzzleDisneyEasy3;
    public override List<Guid> LevelIds { get; set; }
    public override string GameImageSource => "TouchGame.Game.Games.JigsawPuzzleAssets.Disney.DisneyEasy4x4.jpg";

    public override string GetLevelImageSource(Guid levelId)
    {
        return JigsawPuzzleDisney1Game.DisneyPictures[LevelIds.IndexOf(levelId)].ImageSource;
    }

    public override Level? GetLevel(Guid levelId)
    {
        if (!LevelIds.Contains(levelId)) return null;
        var picIndex = LevelIds.IndexOf(levelId);

        var level = new Level(levelId, picIndex);
        // At 4x4 there are 16 cells, and each piece is shorter because piece height is the
        // available height divided by rows.
        level.Pieces.AddRange(JigsawPuzzleWildlife1Game.BuildLevelPieces(JigsawPuzzleDisney1Game.DisneyPictures[picIndex], columns: 4, rows: 4, easy: true));

        return level;
    }
}

class JigsawPuzzleDisneyEasy4Game : Game
{
    public JigsawPuzzleDisneyEasy4Game()
    {
        LevelIds = GenerateLevelIds(12);
    }

    public override Guid Id => new Guid("7BDFAD18-C694-4AC5-9D0B-697678119100");
    public override string Name => AppResources.Game_JigsawPuzzleDisneyEasy4;
    public override List<Guid> LevelIds { get; set; }
    public override string GameImageSource => "TouchGame.Game.Games.JigsawPuzzleAssets.Disney.DisneyEasy5x5.jpg";

    public override string GetLevelImageSource(Guid levelId)
    {
        return JigsawPuzzleDisney1Game.DisneyPictures[LevelIds.IndexOf(levelId)].ImageSource;
    }

    public override Level? GetLevel(Guid levelId)
    {
        if (!LevelIds.Contains(levelId)) return null;
        var picIndex = LevelIds.IndexOf(levelId);

        var level = new Level(levelId, picIndex);
        // At 5x5 there are 25 pieces, so the tray layout in BuildLevelPieces is more likely to
        // overflow into the side columns.
        level.Pieces.AddRange(JigsawPuzzleWildlife1Game.BuildLevelPieces(JigsawPuzzleDisney1Game.DisneyPictures[picIndex], columns: 5, rows: 5, easy: true));

        return level;
    }
}
