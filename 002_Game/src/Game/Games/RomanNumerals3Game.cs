/*
 * Runs the Roman numeral matching game on the values from GetAllRomanNumeralsOfLength(3), leaving
 * every piece and its layout to RomanNumerals2Game.BuildLevelPieces.
 */
using Common.Utils;

using Microsoft.Maui.Graphics;

using System.Linq;

using TouchGame.Utils;

namespace TouchGame.Game.Games;

class RomanNumerals3Game : Game
{
    private static List<int> RomanNumeralValues = RomanNumerals.GetAllRomanNumeralsOfLength(3);

    public RomanNumerals3Game()
    {
        LevelIds = GenerateLevelIds(10);
    }

    public override Guid Id => new Guid("0D42C53F-4456-46EF-9CAF-BA396F16A900");

    public override string Name => AppResources.Game_RomanNumerals3;

    public override List<Guid> LevelIds { get; set; }

    public override string GameImageSource => "TouchGame.Game.Games.RomanNumeralsAssets.RomanNumerals3GameImage.png";

    public override string? GetLevelImageSource(Guid levelId) => null;

    public override Level? GetLevel(Guid levelId)
    {
        if (!LevelIds.Contains(levelId)) return null;

        var index = LevelIds.IndexOf(levelId);
        var createdLevel = new Level(levelId, index);
        // Same mapping as RomanNumerals2Game.GetLevel: an odd index gives integer prompts with
        // Roman answers, and index / 2 picks one of LevelIds.Count / 2 sections.
        createdLevel.Pieces.AddRange(
            RomanNumerals2Game.BuildLevelPieces(index % 2 != 0, RomanNumeralValues, index / 2, LevelIds.Count / 2)
            );

        return createdLevel;
    }
}
