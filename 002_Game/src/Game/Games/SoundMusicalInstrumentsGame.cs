/*
 * Runs the shared sound-matching levels of SoundAnimals1Game over ten instrument names, shuffled
 * once per instance. Assets sit under that game's prefix, so "Piano" needs Piano.wav and Piano.jpg
 * there.
 */
using Common.Utils;

namespace TouchGame.Game.Games;

internal class SoundMusicalInstrumentsGame : Game
{
    private List<string> _soundNames = new() { "Piano", "Guitar", "Drum", "Violin", "Trumpet", "Flute", "Saxophone", "Harp", "Xylophone", "Accordion" };

    public SoundMusicalInstrumentsGame()
    {
        // Shuffling before any level is built fixes which instrument each of the 10 levels plays.
        _soundNames.Shuffle();
        LevelIds = GenerateLevelIds(10);
    }

    public override Guid Id => new Guid("114D93F0-C5D7-44AD-9427-88CDBDB08300");

    public override string Name => AppResources.Game_SoundMusicalInstruments;

    public override List<Guid> LevelIds { get; set; }

    public override string GameImageSource => SoundAnimals1Game.AssetsPrefix + "SoundMusicalInstrumentsGameImage.jpg";

    public override string GetLevelImageSource(Guid levelId)
    {
        return null;
    }

    public override Level GetLevel(Guid levelId)
    {
        return SoundAnimals1Game.BuildLevel(levelId, LevelIds, _soundNames);
    }
}
