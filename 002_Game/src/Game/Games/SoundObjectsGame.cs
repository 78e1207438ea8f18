/*
 * Runs the shared sound-matching levels of SoundAnimals1Game over ten household object names,
 * shuffled per instance. Asset names join that game's prefix to each name, such as AlarmClock.wav
 * and AlarmClock.jpg.
 */
using Common.Utils;

namespace TouchGame.Game.Games;

internal class SoundObjectsGame : Game
{
    private List<string> _soundNames = new() { "Phone", "Doorbell", "AlarmClock", "HairDryer", "VacuumCleaner", "WaterTap", "Camera", "Typewriter", "Scissors", "Kettle" };

    public SoundObjectsGame()
    {
        _soundNames.Shuffle();
        LevelIds = GenerateLevelIds(10);
    }

    public override Guid Id => new Guid("39F1C384-590D-4938-A984-2F1A751AD300");

    public override string Name => AppResources.Game_SoundObjects;

    public override List<Guid> LevelIds { get; set; }

    public override string GameImageSource => SoundAnimals1Game.AssetsPrefix + "SoundObjectsGameImage.jpg";

    public override string GetLevelImageSource(Guid levelId)
    {
        return null;
    }

    public override Level GetLevel(Guid levelId)
    {
        // Levels 0 to 4 give 3 choices and later ones give 5.
        return SoundAnimals1Game.BuildLevel(levelId, LevelIds, _soundNames);
    }
}
