/*
 * Builds the first German spelling variant. The constructor keeps non-blank German words of at
 * most 10 characters, sorts them shortest first and sizes the level list from their count.
 * GetLevel then builds each level from that same sorted list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Utils;
using static TouchGame.Game.Games.SpellingEnglish1Game;

namespace TouchGame.Game.Games;

class SpellingGerman1Game : Game
{
    public List<WordInfo> _wordInfos;

    public override Guid Id => new("6451D5A1-BAD4-4BE8-B5C2-692DF1621B00");
    public override string Name => AppResources.Game_SpellingGerman1;
    public override List<Guid> LevelIds { get; set;}
    public override string GameImageSource => "TouchGame.Game.Games.SpellingAssets.SpellingGerman1GameImage.png";

    public SpellingGerman1Game()
    {
        _wordInfos = AllWordInfos.Where(x => !string.IsNullOrWhiteSpace(x.GermanWord) && x.GermanWord.Length <= 10).ToList();
        _wordInfos.Shuffle();
        _wordInfos = _wordInfos.OrderBy(x => x.GermanWord.Length).ToList();
        LevelIds = GenerateLevelIds(_wordInfos.Count / 3);
    }

    /// <summary>
    /// No level has its own image, so every id, valid or not, gets null.
    /// </summary>
    public override string GetLevelImageSource(Guid levelId)
    {
        return null;
    }

    public override Level GetLevel(Guid levelId)
    {
        if (!LevelIds.Contains(levelId)) return null;
        // IndexOf gives the 0-based level number, which is used both for the Level and as the
        // builder's index.
        var levelNumber = LevelIds.IndexOf(levelId);
        var level = new Level(levelId, levelNumber);
        level.Pieces.AddRange(BuildLevelPieces(_wordInfos, WordInfo.Language.German, levelNumber));
        return level;
    }
}
