/*
 * Runs the shared sound-matching levels of SoundAnimals1Game over ten other animal names, shuffled
 * once per instance. Assets come from the same prefix, so "Lion" needs Lion.wav and Lion.jpg
 * there.
 */
using Common.Utils;

namespace TouchGame.Game.Games;

internal class SoundAnimals2Game : Game
{
    private List<string> _soundNames = new() { "Lion", "Elephant", "Monkey", "Frog", "Owl", "Wolf", "Bee", "Snake", "Seal", "Dolphin" };

    public SoundAnimals2Game()
    {
        _soundNames.Shuffle();
        LevelIds = GenerateLevelIds(10);
    }

    public override Guid Id => new Guid("41E86972-5792-477B-AB17-F04DEA0C7F00");

    public override string Name => AppResources.Game_SoundAnimals2;

    public override List<Guid> LevelIds { get; set; }

    public override string GameImageSource => SoundAnimals1Game.AssetsPrefix + "SoundAnimals2GameImage.jpg";

    public override string GetLevelImageSource(Guid levelId)
    {
        return null;
    }

    public override Level GetLevel(Guid levelId)
    {
        // An unknown level id yields null from the shared builder.
        return SoundAnimals1Game.BuildLevel(levelId, LevelIds, _soundNames);
    }
}
