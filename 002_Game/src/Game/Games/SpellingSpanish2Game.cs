/*
 * Builds the second Spanish spelling variant. The constructor keeps non-blank Spanish words of at
 * most 10 characters and sorts them shortest first. GetLevel passes the list, Spanish and the
 * level's 0-based index to SpellingEnglish2Game.BuildLevelPieces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Utils;
using static TouchGame.Game.Games.SpellingEnglish1Game;

namespace TouchGame.Game.Games;

class SpellingSpanish2Game : Game
{
    public List<WordInfo> _wordInfos;

    public override Guid Id => new("184DAE20-C86E-4506-84D8-7FE91587D800");
    public override string Name => AppResources.Game_SpellingSpanish2;
    public override List<Guid> LevelIds { get; set;}
    public override string GameImageSource => "TouchGame.Game.Games.SpellingAssets.SpellingSpanish2GameImage.png";

    public SpellingSpanish2Game()
    {
        _wordInfos = AllWordInfos.Where(x => !string.IsNullOrWhiteSpace(x.SpanishWord) && x.SpanishWord.Length <= 10).ToList();
        _wordInfos.Shuffle();
        _wordInfos = _wordInfos.OrderBy(x => x.SpanishWord.Length).ToList();
        // Integer division drops any remainder, so 23 words give 5 levels.
        LevelIds = GenerateLevelIds(_wordInfos.Count / 4);
    }

    public override string GetLevelImageSource(Guid levelId)
    {
        return null;
    }

    public override Level GetLevel(Guid levelId)
    {
        // An id that is not in LevelIds gives a null level rather than an exception.
        if (!LevelIds.Contains(levelId)) return null;
        var levelNumber = LevelIds.IndexOf(levelId);
        var level = new Level(levelId, levelNumber);
        level.Pieces.AddRange(SpellingEnglish2Game.BuildLevelPieces(_wordInfos, WordInfo.Language.Spanish, levelNumber));
        return level;
    }
}
