/*
 * A 13-level shape-matching game with no per-level images; each level comes from
 * ShapeMatch1Game.BuildLevel with both flags true, which is its only difference from the
 * ShapeMatch2 variant, which passes false second.
 */
namespace TouchGame.Game.Games;

internal class ShapeMatch3Game : Game
{
    public ShapeMatch3Game()
    {
        LevelIds = GenerateLevelIds(13);
    }

    public override Guid Id => new Guid("6EBBA5BE-9940-4DF8-B661-8FA215B72900");

    public override string Name => AppResources.Game_ShapeMatch3;

    public override List<Guid> LevelIds { get; set; }

    public override string GameImageSource => "TouchGame.Game.Games.ShapesCategoryAssets.Shapes3GameImage.png";

    public override string GetLevelImageSource(Guid levelId) => null;

    public override Level GetLevel(Guid levelId) => ShapeMatch1Game.BuildLevel(levelId, LevelIds, true, true);
}
