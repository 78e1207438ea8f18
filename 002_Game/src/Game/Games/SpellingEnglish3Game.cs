using System;
using System.Collections.Generic;
using System.Linq;
using Common.Utils;
using TouchGame.Game.Pieces;
using static TouchGame.Game.Games.SpellingEnglish1Game;

namespace TouchGame.Game.Games;

class SpellingEnglish3Game : Game
{
    public List<WordInfo> _wordInfos;

    public override Guid Id => new("9533012f-3678-41d2-8549-fdba2ea08900");
    public override string Name => AppResources.Game_SpellingEnglish3;
    public override List<Guid> LevelIds { get; set;}
    public override string GameImageSource => "TouchGame.Game.Games.SpellingAssets.SpellingEnglish3GameImage.png";

    public SpellingEnglish3Game()
    {
        // The ten-letter cap keeps each board at 12 pieces or fewer.
        _wordInfos = AllWordInfos.Where(x => !string.IsNullOrWhiteSpace(x.EnglishWord) && x.EnglishWord.Length <= 10).ToList();
        _wordInfos.Shuffle();
        _wordInfos = _wordInfos.OrderBy(x => x.EnglishWord.Length).ToList();
        // Two words per level. With the 50 shared entries that gives 25 levels, and none is left
        // over.
        LevelIds = GenerateLevelIds(_wordInfos.Count / 2);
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
        level.Pieces.AddRange(BuildLevelPieces(_wordInfos, WordInfo.Language.English, levelNumber));
        return level;
    }

    public static IEnumerable<Piece> BuildLevelPieces(List<WordInfo> wordInfos, WordInfo.Language language, int levelNumber)
    {
        // build the left and right boards
        var leftBoardPieces = BuildWordPieces(wordInfos[levelNumber * 2], language);
        // Unlike SpellingEnglish1Game, every letter here is a snap target and none is fixed.
        var rightBoardPieces = BuildWordPieces(wordInfos[levelNumber * 2 + 1], language);

        // add the drag characters for the left and right boards (all of the letters in left and right boards are valid drag characters)
        var dragCharacters = new List<string>();
        var leftLetters = wordInfos[levelNumber * 2].GetWord(language).ToCharArray();
        var rightLetters = wordInfos[levelNumber * 2 + 1].GetWord(language).ToCharArray();
        // Repeated letters are kept, so "BALL" adds two "L" pieces that share an Id.
        foreach (var c in leftLetters.Concat(rightLetters)) dragCharacters.Add(new string(c, 1));
        // then add some dummy drag characters, until we have 20 characters
        while (dragCharacters.Count < 20)
        {
            // Two words of at most ten letters give at most 20 letters, so the total is always
            // exactly 20. The loop always ends because the unused letters always outnumber the
            // pieces still missing.
            var dummyDragCharacter = DragChars[Random.Next(DragChars.Count)];
            if (!dragCharacters.Contains(dummyDragCharacter)) dragCharacters.Add(dummyDragCharacter);
        }
        // convert the drag chars to pieces
        var sourcePieces = new List<Piece>();
        foreach (var dc in dragCharacters) sourcePieces.Add(new TextPiece { Behaviour = Behaviour.Draggable, Text = dc, Id = dc});

        // shuffle the source pieces
        sourcePieces.Shuffle();

        // left board
        const double boardGapRatio = 0.2;
        const double boardOffsetY = 0.2;
        ArrangePiecesStretch(leftBoardPieces, leftBoardPieces.Count, 
            boardGapRatio, true, boardOffsetY, 0, 1);
        
        // right board
        var boardPieceHeight = leftBoardPieces[0].Size.Height;
        ArrangePiecesStretch(rightBoardPieces, rightBoardPieces.Count,
            boardGapRatio, true, boardOffsetY + boardPieceHeight * 1.5, 0, 1);

        // source pieces
        const double sourceGapRatio = 0.5;
        const double sourceOffsetY = 0.8;
        // Exactly 20 pieces, split into two lines of 10.
        ArrangePiecesStretch(sourcePieces.GetRange(0, sourcePieces.Count / 2), sourcePieces.Count / 2,
            sourceGapRatio, true, sourceOffsetY, 0, 1);
        var sourcePieceHeight = sourcePieces[0].Size.Height;
        // The second line sits 1.2 piece heights before the first.
        ArrangePiecesStretch(sourcePieces.GetRange(sourcePieces.Count / 2, sourcePieces.Count / 2), sourcePieces.Count / 2,
            sourceGapRatio, true, sourceOffsetY - sourcePieceHeight*1.2, 0, 1);
        return leftBoardPieces.Concat(rightBoardPieces).Concat(sourcePieces);
    }
    
    static List<Piece> BuildWordPieces(WordInfo wordInfo, WordInfo.Language language)
        {
            //target pieces = [ImagePiece] + [TransparentPiece] + (one snap target per letter of the word) + [TransparentPiece]s to pad to 12 total pieces
            var pieces = new List<Piece>();

            // add an image piece, followed by a transparent piece
            pieces.Add(new ImagePiece { Behaviour = Behaviour.Fixed, ImageSource = wordInfo.ImageSource });
            pieces.Add(new TransparentPiece());

            // add the letters
            for (int i = 0; i < wordInfo.GetWord(language).Length; i++)
            {
                var validSnapPiece = new string(wordInfo.GetWord(language)[i], 1);
                pieces.Add(new TextPiece { Behaviour = Behaviour.SnapTarget, Text = "?", ValidSnapPieces = [validSnapPiece] });
            }

            // add transparent pieces to pad to 12 pieces
            while (pieces.Count < 12) pieces.Add(new TransparentPiece());

            // done
            return pieces;
        }
    
    
}
