/*
 * Plays the Roman numeral matching game with the values from GetAllRomanNumeralsOfLength(4),
 * delegating all piece building to RomanNumerals2Game.BuildLevelPieces.
 */
using Common.Utils;

using Microsoft.Maui.Graphics;

using System.Linq;

using TouchGame.Utils;

namespace TouchGame.Game.Games;

class RomanNumerals4Game : Game
{
    private static List<int> RomanNumeralValues = RomanNumerals.GetAllRomanNumeralsOfLength(4);

    public RomanNumerals4Game()
    {
        LevelIds = GenerateLevelIds(10);
    }

    public override Guid Id => new Guid("C33D5F4F-1B82-411B-A8D2-70B88430A200");

    public override string Name => AppResources.Game_RomanNumerals4;

    public override List<Guid> LevelIds { get; set; }

    public override string GameImageSource => "TouchGame.Game.Games.RomanNumeralsAssets.RomanNumerals4GameImage.png";

    public override string? GetLevelImageSource(Guid levelId) => null;

    public override Level? GetLevel(Guid levelId)
    {
        if (!LevelIds.Contains(levelId)) return null;

        var index = LevelIds.IndexOf(levelId);
        var createdLevel = new Level(levelId, index);
        // Pairs of neighbouring indices share one section, index / 2 of LevelIds.Count / 2. The
        // odd index of each pair flips the prompts to integers and the answers to Roman numerals.
        createdLevel.Pieces.AddRange(
            RomanNumerals2Game.BuildLevelPieces(index % 2 != 0, RomanNumeralValues, index / 2, LevelIds.Count / 2)
            );

        return createdLevel;
    }
}
