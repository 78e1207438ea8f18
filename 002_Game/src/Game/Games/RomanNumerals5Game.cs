/*
 * Plays the Roman numeral matching game with the values from GetAllRomanNumeralsOfLength(5),
 * reusing RomanNumerals2Game.BuildLevelPieces for the whole level.
 */
using Common.Utils;

using Microsoft.Maui.Graphics;

using System.Linq;

using TouchGame.Utils;

namespace TouchGame.Game.Games;

class RomanNumerals5Game : Game
{
    private static List<int> RomanNumeralValues = RomanNumerals.GetAllRomanNumeralsOfLength(5);

    public RomanNumerals5Game()
    {
        LevelIds = GenerateLevelIds(10);
    }

    public override Guid Id => new Guid("545D5035-0C40-40BD-A64B-2A98EE874500");

    public override string Name => AppResources.Game_RomanNumerals5;

    public override List<Guid> LevelIds { get; set; }

    public override string GameImageSource => "TouchGame.Game.Games.RomanNumeralsAssets.RomanNumerals5GameImage.png";

    public override string? GetLevelImageSource(Guid levelId) => null;

    public override Level? GetLevel(Guid levelId)
    {
        if (!LevelIds.Contains(levelId)) return null;

        var index = LevelIds.IndexOf(levelId);
        var createdLevel = new Level(levelId, index);
        // As in the other lengths, index / 2 selects the section and an odd index shows integer
        // prompts that take Roman numeral answers.
        createdLevel.Pieces.AddRange(
            RomanNumerals2Game.BuildLevelPieces(index % 2 != 0, RomanNumeralValues, index / 2, LevelIds.Count / 2)
            );

        return createdLevel;
    }
}
