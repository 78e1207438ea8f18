/*
 * Runs the shared sound-matching levels of SoundAnimals1Game over ten vehicle names, shuffled per
 * instance. Each name must have a .wav and a .jpg under that game's prefix, such as FireTruck.wav
 * and FireTruck.jpg.
 */
using Common.Utils;

namespace TouchGame.Game.Games;

internal class SoundVehiclesGame : Game
{
    private List<string> _soundNames = new() { "Car", "Train", "Airplane", "Helicopter", "Motorcycle", "Ambulance", "FireTruck", "PoliceCar", "Ship", "Tractor" };

    public SoundVehiclesGame()
    {
        _soundNames.Shuffle();
        // Ten level ids match the ten names, since level N reads name N.
        LevelIds = GenerateLevelIds(10);
    }

    public override Guid Id => new Guid("CDA57C6D-D166-4A61-8F91-B715C9F2D000");

    public override string Name => AppResources.Game_SoundVehicles;

    public override List<Guid> LevelIds { get; set; }

    public override string GameImageSource => SoundAnimals1Game.AssetsPrefix + "SoundVehiclesGameImage.jpg";

    public override string GetLevelImageSource(Guid levelId)
    {
        return null;
    }

    public override Level GetLevel(Guid levelId)
    {
        return SoundAnimals1Game.BuildLevel(levelId, LevelIds, _soundNames);
    }
}
