/*
 * Builds the French variant of a spelling game. The constructor filters and orders the word list
 * once. GetLevel turns a level id into its index and passes the list, French and that index to
 * BuildLevelPieces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Utils;
using static TouchGame.Game.Games.SpellingEnglish1Game;

namespace TouchGame.Game.Games;

class SpellingFrench1Game : Game
{
    public List<WordInfo> _wordInfos;

    public override Guid Id => new("1243f238-b779-4e38-8423-6ce905feb700");
    public override string Name => AppResources.Game_SpellingFrench1;
    public override List<Guid> LevelIds { get; set; }
    public override string GameImageSource => "TouchGame.Game.Games.SpellingAssets.SpellingFrench1GameImage.png";

    public SpellingFrench1Game()
    {
        _wordInfos = AllWordInfos.Where(x => !string.IsNullOrWhiteSpace(x.FrenchWord) && x.FrenchWord.Length <= 10).ToList();
        _wordInfos.Shuffle();
        // OrderBy is a stable sort, so shorter words come first and words of equal length keep the
        // order the shuffle gave them.
        _wordInfos = _wordInfos.OrderBy(x => x.FrenchWord.Length).ToList();
        // The level count uses integer division, so 10 words give 3 levels.
        LevelIds = GenerateLevelIds(_wordInfos.Count / 3);
    }

    public override string GetLevelImageSource(Guid levelId)
    {
        return null;
    }

    public override Level GetLevel(Guid levelId)
    {
        if (!LevelIds.Contains(levelId)) return null;
        var levelNumber = LevelIds.IndexOf(levelId);
        var level = new Level(levelId, levelNumber);
        level.Pieces.AddRange(BuildLevelPieces(_wordInfos, WordInfo.Language.French, levelNumber));
        return level;
    }
}
