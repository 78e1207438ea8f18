/*
 * A 13-level shape-matching game with no per-level images; each level is built by
 * ShapeMatch1Game.BuildLevel with the flags true and false, so it follows that method's layout
 * rules.
 */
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

    public override Level GetLevel(Guid levelId) => ShapeMatch1Game.BuildLevel(levelId, LevelIds, true, false);
}
