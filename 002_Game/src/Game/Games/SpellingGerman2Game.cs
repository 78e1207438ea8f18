/*
 * Builds the second German spelling variant. The constructor keeps non-blank German words of at
 * most 10 characters and sorts them shortest first. GetLevel passes the list, German and the
 * level's 0-based index to SpellingEnglish2Game.BuildLevelPieces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Utils;
using static TouchGame.Game.Games.SpellingEnglish1Game;

namespace TouchGame.Game.Games;

class SpellingGerman2Game : Game
{
    public List<WordInfo> _wordInfos;


    public override Guid Id => new("c143180c-0b3c-4011-b481-5a7132520400");
    public override string Name => AppResources.Game_SpellingGerman2;
    public override List<Guid> LevelIds { get; set;}
    public override string GameImageSource => "TouchGame.Game.Games.SpellingAssets.SpellingGerman2GameImage.png";

    public SpellingGerman2Game()
    {
        _wordInfos = AllWordInfos.Where(x => !string.IsNullOrWhiteSpace(x.GermanWord) && x.GermanWord.Length <= 10).ToList();
        _wordInfos.Shuffle();
        // OrderBy is a stable sort, so words of the same length keep their shuffled order while
        // shorter words still lead.
        _wordInfos = _wordInfos.OrderBy(x => x.GermanWord.Length).ToList();
        LevelIds = GenerateLevelIds(_wordInfos.Count / 4);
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
        level.Pieces.AddRange(SpellingEnglish2Game.BuildLevelPieces(_wordInfos, WordInfo.Language.German, levelNumber));
        return level;
    }
}
