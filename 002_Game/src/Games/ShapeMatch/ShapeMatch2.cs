namespace TouchGame.Game.Games;

internal class ShapeMatch2Game : Game
{
    public ShapeMatch2Game()
    {
        LevelIds = GenerateLevelIds(13);
    }

    public override Guid Id => new Guid("AF3A07A6-E1DA-498A-B6CF-5BF65E111C00");

    public override string Name => AppResources.Game_ShapeMatch2;

    public override List<Guid> LevelIds { get; set; }

    public override string GameImageSource => "TouchGame.Game.Games.ShapesCategoryAssets.Shapes2GameImage.png";

    public override string GetLevelImageSource(Guid levelId) => null;

    public override Level GetLevel(Guid levelId)
    {
        if (!LevelIds.Contains(levelId)) return null;

        var index = LevelIds.IndexOf(levelId);
        var createdLevel = new Level(levelId, index);

        int pieceCount;
        int dragPieceCount;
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
            ShapeMatch1Game.BuildLevelPieces(pieceCount, dragPieceCount, true, false)
            );

        return createdLevel;
    }
}
