/*
 * Builds the third French spelling variant. The constructor filters and sorts the French word list
 * once. GetLevel passes a level's index to SpellingEnglish3Game.BuildLevelPieces, which lays out
 * two words per level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Utils;
using static TouchGame.Game.Games.SpellingEnglish1Game;

namespace TouchGame.Game.Games;

class SpellingFrench3Game : Game
{
    public List<WordInfo> _wordInfos;

    public override Guid Id => new("9B74D08D-82E7-4C51-9B20-E4DAE9244C00");
    public override string Name => AppResources.Game_SpellingFrench3;
    public override List<Guid> LevelIds { get; set;}
    public override string GameImageSource => "TouchGame.Game.Games.SpellingAssets.SpellingFrench3GameImage.png";

    public SpellingFrench3Game()
    {
        _wordInfos = AllWordInfos.Where(x => !string.IsNullOrWhiteSpace(x.FrenchWord) && x.FrenchWord.Length <= 10).ToList();
        _wordInfos.Shuffle();
        _wordInfos = _wordInfos.OrderBy(x => x.FrenchWord.Length).ToList();
        // Each level uses the words at indices 2n and 2n+1, so Count / 2 levels stay in range. For
        // example, 21 words give 10 levels, the last uses indices 18 and 19, and word 20 goes
        // unused.
        LevelIds = GenerateLevelIds(_wordInfos.Count / 2);
    }

    public override string GetLevelImageSource(Guid levelId)
    {
        return null;
    }

    public override Level GetLevel(Guid levelId)
    {
        if (!LevelIds.Contains(levelId)) return null;
        var level = new Level(levelId, LevelIds.IndexOf(levelId));
        level.Pieces.AddRange(SpellingEnglish3Game.BuildLevelPieces(_wordInfos, WordInfo.Language.French, 
            LevelIds.IndexOf(levelId)));
        return level;
    }
}
