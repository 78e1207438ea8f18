/*
 * Builds a whole-word variant of the spelling game, reusing SpellingEnglish1Game's word list and
 * WordInfo. Each level shows four pictures in a 2 × 2 grid, each with a "?" target that accepts
 * the whole word. Eight draggable words sit beneath them: the four answers plus four random decoys
 * from the full list. Transparent pieces reserve room after each target and each drag word.
 * AdjustPieceSizeAndPositionOverPieces is then called with the target or word and the pieces
 * reserved after it, once the rows are arranged.
 */
using Common.Utils;
using TouchGame.Game.Pieces;

namespace TouchGame.Game.Games;

internal class SpellingEnglish2Game : Game
{
    /// <summary>
    /// Level n uses entries 4n through 4n + 3.
    /// </summary>
    public List<SpellingEnglish1Game.WordInfo> _wordInfos;

    public SpellingEnglish2Game()
    {
        _wordInfos = SpellingEnglish1Game.AllWordInfos.Where(x => !string.IsNullOrWhiteSpace(x.EnglishWord)).Where(x => x.EnglishWord.Length <= 10).ToList();

        _wordInfos.Shuffle();
        _wordInfos = _wordInfos.OrderBy(x => x.EnglishWord.Length).ToList();
        // With the 50 shown entries, this gives 50 / 4 = 12 levels, so 48 words are used.
        LevelIds = GenerateLevelIds(_wordInfos.Count / 4);
    }
    public override Guid Id { get; } = new Guid("8F1E3051-A1A1-4160-AAF9-BF37113B3E00");
    public override string Name => AppResources.Game_SpellingEnglish2;
    public override List<Guid> LevelIds { get; set; }

    public override string GameImageSource => "TouchGame.Game.Games.SpellingAssets.SpellingEnglish2GameImage.png";
    public override string? GetLevelImageSource(Guid levelId) => null;

    public override Level? GetLevel(Guid levelId)
    {
        if (!LevelIds.Contains(levelId))
            return null;
        var levelNumber = LevelIds.IndexOf(levelId);
        var level = new Level(levelId, levelNumber);
        level.Pieces.AddRange(BuildLevelPieces(_wordInfos, SpellingEnglish1Game.WordInfo.Language.English, levelNumber));

        return level;
    }

    public static IEnumerable<Piece> BuildLevelPieces(List<SpellingEnglish1Game.WordInfo> wordInfos, SpellingEnglish1Game.WordInfo.Language language, int levelNumber)
    {
        var piecesContainer1 = BuildWordPieces(wordInfos[levelNumber * 4], language);
        var piecesContainer2 = BuildWordPieces(wordInfos[levelNumber * 4 + 1], language);
        var piecesContainer3 = BuildWordPieces(wordInfos[levelNumber * 4 + 2], language);
        var piecesContainer4 = BuildWordPieces(wordInfos[levelNumber * 4 + 3], language);

        // The four correct answers, as whole words.
        var initialDragTexts = new List<string>
        {
            wordInfos[levelNumber * 4].GetWord(language),
            wordInfos[levelNumber * 4 + 1].GetWord(language),
            wordInfos[levelNumber * 4 + 2].GetWord(language),
            wordInfos[levelNumber * 4 + 3].GetWord(language),
        };

        // Decoys are drawn from the whole list, not just this level, and are added only if not yet
        // present. The list must hold at least 8 distinct words for this loop to end.
        while (initialDragTexts.Count < 8)
        {
            var rndText = wordInfos[Random.Next(wordInfos.Count)].GetWord(language);
            if (!initialDragTexts.Contains(rndText))
                initialDragTexts.Add(rndText);
        }

        // Shuffled before the pieces are built, so each text stays grouped with the two spacers
        // added after it.
        initialDragTexts.Shuffle();

        var dragPieces = new List<Piece>();
        foreach (var text in initialDragTexts)
        {
            dragPieces.Add(new TextPiece
                { Behaviour = Behaviour.Draggable, Text = text, Id = text});
            // Each word is followed by two spacers, giving 8 × 3 = 24 drag pieces.
            dragPieces.Add(new TransparentPiece());
            dragPieces.Add(new TransparentPiece());
        }

        // Containers 1 and 2 share the top row, one in span 0–0.5 and the other in 0.5–1.
        // Containers 3 and 4 do the same at 0.2 + 1.5h.
        ArrangePiecesStretch(piecesContainer1, maxPieceCount: 5, sizeGapRatio: 0.2, horizontal: true, offsetWidthHeight: 0.2, minSpan: 0, maxSpan: 0.5);
        // Index 1 is the snap target; it is passed together with the transparent pieces that
        // follow it.
        AdjustPieceSizeAndPositionOverPieces(piecesContainer1[1], piecesContainer1.SubList(1, 3).ToList());
        var container1Height = piecesContainer1[0].Size.Height;
        ArrangePiecesStretch(piecesContainer2, maxPieceCount: 5, sizeGapRatio: 0.2, horizontal: true, offsetWidthHeight: 0.2, minSpan: 0.5, maxSpan: 1);
        AdjustPieceSizeAndPositionOverPieces(piecesContainer2[1], piecesContainer2.SubList(1, 3).ToList());
        
        ArrangePiecesStretch(piecesContainer3, maxPieceCount: 5, sizeGapRatio: 0.2, horizontal: true, offsetWidthHeight: 0.2 + container1Height  * 1.5, minSpan: 0, maxSpan: 0.5);
        AdjustPieceSizeAndPositionOverPieces(piecesContainer3[1], piecesContainer3.SubList(1, 3).ToList());
        ArrangePiecesStretch(piecesContainer4, maxPieceCount: 5, sizeGapRatio: 0.2, horizontal: true, offsetWidthHeight: 0.2 + container1Height  * 1.5, minSpan: 0.5, maxSpan: 1);
        AdjustPieceSizeAndPositionOverPieces(piecesContainer4[1], piecesContainer4.SubList(1, 3).ToList());

        // GetRange returns a new list holding the same piece objects, so arranging it positions
        // the pieces in dragPieces. The first 12 pieces (four words) go at 0.8; the rest go at 0.8
        // − 1.2h, using the height measured from the first row.
        ArrangePiecesStretch(dragPieces.GetRange(0, dragPieces.Count/2), maxPieceCount: dragPieces.Count/2, sizeGapRatio: 0.5, horizontal: true, offsetWidthHeight: 0.8, minSpan: 0, maxSpan: 1);
        var dragPiecesHeight = dragPieces[0].Size.Height;
        ArrangePiecesStretch(dragPieces.GetRange(dragPieces.Count / 2, dragPieces.Count/2), maxPieceCount: dragPieces.Count/2, sizeGapRatio: 0.5, horizontal: true, offsetWidthHeight: 0.8 - dragPiecesHeight * 1.2, minSpan: 0, maxSpan: 1);

        // 8 matches the number of drag texts; groups start at indices 0, 3, …, 21.
        for (int i = 0; i < 8; i++)
        {
            AdjustPieceSizeAndPositionOverPieces(dragPieces[i * 3], dragPieces.SubList(i * 3, 3).ToList());
        }

        return piecesContainer1.Concat(piecesContainer2).Concat(piecesContainer3).Concat(piecesContainer4).Concat(dragPieces);
    }

    /// <summary>
    /// Four pieces per word: image, a snap target accepting the whole word, and two spacers.
    /// </summary>
    private static List<Piece> BuildWordPieces(SpellingEnglish1Game.WordInfo wordInfo, SpellingEnglish1Game.WordInfo.Language language)
    {
        return
        [
            new ImagePiece { Behaviour = Behaviour.Fixed, ImageSource = wordInfo.ImageSource },
            new TextPiece { Behaviour = Behaviour.SnapTarget, Text = "?", ValidSnapPieces = [wordInfo.GetWord(language)] },
            new TransparentPiece(),
            new TransparentPiece(),
        ];
    }
}
