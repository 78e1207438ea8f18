/*
 * Builds the second French spelling variant. The constructor keeps non-blank French words of at
 * most 10 characters and sorts them shortest first. GetLevel passes the list, French and the
 * level's 0-based index to SpellingEnglish2Game.BuildLevelPieces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Utils;
using static TouchGame.Game.Games.SpellingEnglish1Game;

namespace TouchGame.Game.Games;

class SpellingFrench2Game : Game
{
    public List<WordInfo> _wordInfos;

    public override Guid Id => new("3A39AAFF-14E5-4E80-8D91-8E573D142F00");
    public override string Name => AppResources.Game_SpellingFrench2;
    public override List<Guid> LevelIds { get; set;}
    public override string GameImageSource => "TouchGame.Game.Games.SpellingAssets.SpellingFrench2GameImage.png";

    public SpellingFrench2Game()
    {
        _wordInfos = AllWordInfos.Where(x => !string.IsNullOrWhiteSpace(x.FrenchWord) && x.FrenchWord.Length <= 10).ToList();
        _wordInfos.Shuffle();
        // OrderBy is stable, so equal-length words stay in the order the shuffle left them, while
        // shorter words still come first.
        _wordInfos = _wordInfos.OrderBy(x => x.FrenchWord.Length).ToList();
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
        level.Pieces.AddRange(SpellingEnglish2Game.BuildLevelPieces(_wordInfos, WordInfo.Language.French, levelNumber));
        return level;
    }
}
