/*
 * Builds the levels of a picture spelling game in which the player drags the missing first letter
 * of each word into place. The constructor fixes the word order once, and each level id's position
 * in LevelIds selects three consecutive words from that order. GetLevel passes those words to
 * BuildLevelPieces. For each word, BuildWordPieces makes a row of an image, a spacer, a "?" snap
 * target for the first letter, the remaining letters and padding. Below the word rows sits a row
 * of draggable letters: the three correct first letters mixed with random decoys. WordInfo and
 * AllWordInfos are static and are also used by SpellingEnglish2Game.
 */
using Common.Utils;
using TouchGame.Game.Pieces;

namespace TouchGame.Game.Games;

internal class SpellingEnglish1Game : Game
{
    /// <summary>
    /// Playable words in level order; level n uses entries 3n, 3n+1 and 3n+2.
    /// </summary>
    public List<WordInfo> _wordInfos;

    public SpellingEnglish1Game()
    {
        // Drops entries with a blank English word or one longer than 10 letters. The limit keeps
        // image + spacer + letters within the 12 pieces per row that BuildWordPieces pads to (2 +
        // 10 = 12).
        _wordInfos = AllWordInfos.Where(x => !string.IsNullOrWhiteSpace(x.EnglishWord)).Where(x => x.EnglishWord.Length <= 10).ToList();
        // Shuffle first, then sort: OrderBy is a stable sort, so words come out grouped by length
        // while ties keep their shuffled order. Early levels therefore get the shortest words, and
        // which same-length words share a level varies between instances.
        _wordInfos.Shuffle();
        _wordInfos = _wordInfos.OrderBy(x => x.EnglishWord.Length).ToList();
        // Integer division drops any leftover words. With the 50 shown entries, all of at most 5
        // letters, this gives 50 / 3 = 16 levels, and the last 2 words after sorting never appear.
        LevelIds = GenerateLevelIds(_wordInfos.Count / 3);
    }
    public override Guid Id { get; } = new Guid("7DE36AAC-EA9B-4D23-8CA9-85F770C97700");
    public override string Name => AppResources.Game_SpellingEnglish1;
    public override List<Guid> LevelIds { get; set; }

    /// <summary>
    /// Pool of decoy letters for the drag row. Its 26 distinct entries let the fill loop in
    /// BuildLevelPieces reach 12 distinct letters.
    /// </summary>
    public static List<string> DragChars = new List<string>
        {"A","B","C","D","E","F","G","H","I","J","K","L","M","N","O","P","Q","R","S","T","U","V","W","X","Y","Z",};

    /// <summary>
    /// Shared word list; each entry pairs a word in four languages with the resource path of its
    /// picture.
    /// </summary>
    public static List<WordInfo> AllWordInfos = new()
    {
        new() { EnglishWord = "APPLE", FrenchWord = "POMME", SpanishWord = "MANZANA", GermanWord = "APFEL", ImageSource = "TouchGame.Game.Games.SpellingAssets.Apple.jpg", },
        new() { EnglishWord = "BAG", FrenchWord = "SAC", SpanishWord = "BOLSO", GermanWord = "TASCHE", ImageSource = "TouchGame.Game.Games.SpellingAssets.Bag.jpg", },
        new() { EnglishWord = "BALL", FrenchWord = "BALLE", SpanishWord = "BOLA", GermanWord = "BALL", ImageSource = "TouchGame.Game.Games.SpellingAssets.Ball.jpg", },
        new() { EnglishWord = "BAT", FrenchWord = "RAQUETTE", SpanishWord = "RAQUETA", GermanWord = "SCHLÄGER", ImageSource = "TouchGame.Game.Games.SpellingAssets.Bat.jpg", },
        new() { EnglishWord = "BED", FrenchWord = "LIT", SpanishWord = "CAMA", GermanWord = "BETT", ImageSource = "TouchGame.Game.Games.SpellingAssets.Bed.jpg", },
        new() { EnglishWord = "BELL", FrenchWord = "CLOCHE", SpanishWord = "CAMPANA", GermanWord = "GLOCKE", ImageSource = "TouchGame.Game.Games.SpellingAssets.Bell.jpg", },
        new() { EnglishWord = "BIKE", FrenchWord = "VELO", SpanishWord = "BICI", GermanWord = "RAD", ImageSource = "TouchGame.Game.Games.SpellingAssets.Bike.jpg", },
        new() { EnglishWord = "BOOK", FrenchWord = "LIVRE", SpanishWord = "LIBRO", GermanWord = "BUCH", ImageSource = "TouchGame.Game.Games.SpellingAssets.Book.jpg", },
        new() { EnglishWord = "BOOT", FrenchWord = "BOTTE", SpanishWord = "BOTA", GermanWord = "STIEFEL", ImageSource = "TouchGame.Game.Games.SpellingAssets.Boot.jpg", },
        new() { EnglishWord = "BREAD", FrenchWord = "PAIN", SpanishWord = "PAN", GermanWord = "BROT", ImageSource = "TouchGame.Game.Games.SpellingAssets.Bread.jpg", },
        new() { EnglishWord = "BUS", FrenchWord = "BUS", SpanishWord = "AUTOBÚS", GermanWord = "BUS", ImageSource = "TouchGame.Game.Games.SpellingAssets.Bus.jpg", },
        new() { EnglishWord = "CANDY", FrenchWord = "BONBON", SpanishWord = "CARAMELO", GermanWord = "SÜßIGKEITEN", ImageSource = "TouchGame.Game.Games.SpellingAssets.Candy.jpg", },
        new() { EnglishWord = "CAR", FrenchWord = "VOITURE", SpanishWord = "COCHE", GermanWord = "AUTO", ImageSource = "TouchGame.Game.Games.SpellingAssets.Car.jpg", },
        new() { EnglishWord = "CARD", FrenchWord = "CARTE", SpanishWord = "CARTA", GermanWord = "SPIELKARTE", ImageSource = "TouchGame.Game.Games.SpellingAssets.Card.jpg", },
        new() { EnglishWord = "CHESS", FrenchWord = "ÉCHECS", SpanishWord = "AJEDREZ", GermanWord = "SCHACH", ImageSource = "TouchGame.Game.Games.SpellingAssets.Chess.jpg", },
        new() { EnglishWord = "CLOCK", FrenchWord = "HORLOGE", SpanishWord = "RELOJ", GermanWord = "UHR", ImageSource = "TouchGame.Game.Games.SpellingAssets.Clock.jpg", },
        new() { EnglishWord = "COMB", FrenchWord = "PEIGNE", SpanishWord = "PEINE", GermanWord = "KAMM", ImageSource = "TouchGame.Game.Games.SpellingAssets.Comb.jpg", },
        new() { EnglishWord = "CONE", FrenchWord = "CÔNE", SpanishWord = "CONO", GermanWord = "KEGEL", ImageSource = "TouchGame.Game.Games.SpellingAssets.Cone.jpg", },
        new() { EnglishWord = "CORN", FrenchWord = "MAÏS", SpanishWord = "MAÍZ", GermanWord = "MAIS", ImageSource = "TouchGame.Game.Games.SpellingAssets.Corn.jpg", },
        new() { EnglishWord = "CUP", FrenchWord = "TASSE", SpanishWord = "TAZA", GermanWord = "TASSE", ImageSource = "TouchGame.Game.Games.SpellingAssets.Cup.jpg", },
        new() { EnglishWord = "DINO", FrenchWord = "DINO ", SpanishWord = "DINO", GermanWord = "DINO", ImageSource = "TouchGame.Game.Games.SpellingAssets.Dino.jpg", },
        new() { EnglishWord = "DICE", FrenchWord = "CUBES", SpanishWord = "DADOS", GermanWord = "WÜRFEL", ImageSource = "TouchGame.Game.Games.SpellingAssets.Dize.jpg", },
        new() { EnglishWord = "DUCK", FrenchWord = "CANARD", SpanishWord = "PATO", GermanWord = "ENTE", ImageSource = "TouchGame.Game.Games.SpellingAssets.Duck.jpg", },
        new() { EnglishWord = "EGG", FrenchWord = "ŒUF", SpanishWord = "HUEVO", GermanWord = "EI", ImageSource = "TouchGame.Game.Games.SpellingAssets.Egg.jpg", },
        new() { EnglishWord = "FISH", FrenchWord = "POISSON", SpanishWord = "PESCADO", GermanWord = "FISCH", ImageSource = "TouchGame.Game.Games.SpellingAssets.Fish.jpg", },
        new() { EnglishWord = "HAT", FrenchWord = "CHAPEAU", SpanishWord = "SOMBRERO", GermanWord = "HUT", ImageSource = "TouchGame.Game.Games.SpellingAssets.Hat.jpg", },
        new() { EnglishWord = "IRON", FrenchWord = "REPASSER", SpanishWord = "PLANCHA", GermanWord = "BÜGELEISEN", ImageSource = "TouchGame.Game.Games.SpellingAssets.Iron.jpg", },
        new() { EnglishWord = "JUICE", FrenchWord = "JUS", SpanishWord = "JUGO", GermanWord = "SAFT", ImageSource = "TouchGame.Game.Games.SpellingAssets.Juice.jpg", },
        new() { EnglishWord = "KNIFE", FrenchWord = "COUTEAU", SpanishWord = "CUCHILLO", GermanWord = "MESSER", ImageSource = "TouchGame.Game.Games.SpellingAssets.Knife.jpg" },
        new() { EnglishWord = "LAMP", FrenchWord = "LAMPE", SpanishWord = "LÁMPARA", GermanWord = "LAMPE", ImageSource = "TouchGame.Game.Games.SpellingAssets.Lamp.jpg", },
        new() { EnglishWord = "LEAF", FrenchWord = "FEUILLE", SpanishWord = "HOJA", GermanWord = "BLATT", ImageSource = "TouchGame.Game.Games.SpellingAssets.Leaf.jpg" },
        new() { EnglishWord = "LEMON", FrenchWord = "CITRON", SpanishWord = "LIMÓN", GermanWord = "ZITRONE", ImageSource = "TouchGame.Game.Games.SpellingAssets.Lemon.jpg", },
        new() { EnglishWord = "LION", FrenchWord = "LION", SpanishWord = "LEÓN", GermanWord = "LÖWE", ImageSource = "TouchGame.Game.Games.SpellingAssets.Lion.jpg", },
        new() { EnglishWord = "MELON", FrenchWord = "MELON", SpanishWord = "MELÓN", GermanWord = "MELONE", ImageSource = "TouchGame.Game.Games.SpellingAssets.Melon.jpg", },
        new() { EnglishWord = "NUT", FrenchWord = "NOIX", SpanishWord = "NUEZ", GermanWord = "NUSS", ImageSource = "TouchGame.Game.Games.SpellingAssets.Nut.jpg", },
        new() { EnglishWord = "ONION", FrenchWord = "OIGNON", SpanishWord = "CEBOLLA", GermanWord = "ZWIEBEL", ImageSource = "TouchGame.Game.Games.SpellingAssets.Onion.jpg", },
        new() { EnglishWord = "PAPER", FrenchWord = "JOURNAL", SpanishWord = "PERIÓDICO", GermanWord = "ZEITUNG", ImageSource = "TouchGame.Game.Games.SpellingAssets.Paper.jpg", },
        new() { EnglishWord = "PEN", FrenchWord = "STYLO", SpanishWord = "PLUMA", GermanWord = "KUGELSCHREIBER", ImageSource = "TouchGame.Game.Games.SpellingAssets.Pen.jpg", },
        new() { EnglishWord = "PIZZA", FrenchWord = "PIZZA", SpanishWord = "PIZZA", GermanWord = "PIZZA", ImageSource = "TouchGame.Game.Games.SpellingAssets.Pizza.jpg", },
        new() { EnglishWord = "PLANE", FrenchWord = "AVION", SpanishWord = "AVIÓN", GermanWord = "FLUGZEUG", ImageSource = "TouchGame.Game.Games.SpellingAssets.Plane.jpg", },
        new() { EnglishWord = "PLANT", FrenchWord = "PLANTE", SpanishWord = "PLANTA", GermanWord = "PFLANZE", ImageSource = "TouchGame.Game.Games.SpellingAssets.Plant.jpg", },
        new() { EnglishWord = "SHOE", FrenchWord = "CHAUSSURE", SpanishWord = "ZABATO", GermanWord = "SCHUH", ImageSource = "TouchGame.Game.Games.SpellingAssets.Shoe.jpg", },
        new() { EnglishWord = "SNAIL", FrenchWord = "ESCARGOT", SpanishWord = "CARACOL", GermanWord = "SCHNECKE", ImageSource = "TouchGame.Game.Games.SpellingAssets.Snail.jpg", },
        new() { EnglishWord = "SNAKE", FrenchWord = "SERPENT", SpanishWord = "SERPIENTE", GermanWord = "SCHLANGE", ImageSource = "TouchGame.Game.Games.SpellingAssets.Snake.jpg", },
        new() { EnglishWord = "SOCK", FrenchWord = "CHAUSSETTE", SpanishWord = "CALCETÍN", GermanWord = "SOCKE", ImageSource = "TouchGame.Game.Games.SpellingAssets.Sock.jpg", },
        new() { EnglishWord = "SOFA", FrenchWord = "LIT", SpanishWord = "CAMA", GermanWord = "BETT", ImageSource = "TouchGame.Game.Games.SpellingAssets.Sofa.jpg", },
        new() { EnglishWord = "TEDDY", FrenchWord = "NOUNOURS", SpanishWord = "PELUCHE", GermanWord = "TEDDYBÄR", ImageSource = "TouchGame.Game.Games.SpellingAssets.Teddy.jpg", },
        new() { EnglishWord = "TENT", FrenchWord = "TENTE", SpanishWord = "TIENDA", GermanWord = "ZELT", ImageSource = "TouchGame.Game.Games.SpellingAssets.Tent.jpg", },
        new() { EnglishWord = "WATER", FrenchWord = "EAU", SpanishWord = "AGUA", GermanWord = "WASSER", ImageSource = "TouchGame.Game.Games.SpellingAssets.Water.jpg", },
        new() { EnglishWord = "WHEEL", FrenchWord = "ROUE", SpanishWord = "RUEDA", GermanWord = "RAD", ImageSource = "TouchGame.Game.Games.SpellingAssets.Wheel.jpg", },
    };

    public override string GameImageSource => "TouchGame.Game.Games.SpellingAssets.SpellingEnglish1GameImage.png";
    /// <summary>
    /// No per-level image; every level id yields null.
    /// </summary>
    public override string? GetLevelImageSource(Guid levelId) => null;

    public override Level? GetLevel(Guid levelId)
    {
        // Unknown ids return null instead of throwing from IndexOf.
        if (!LevelIds.Contains(levelId))
            return null;
        // The id's index in LevelIds is the level number, which picks the words.
        var levelNumber = LevelIds.IndexOf(levelId);
        var level = new Level(levelId, levelNumber);
        level.Pieces.AddRange(BuildLevelPieces(_wordInfos, WordInfo.Language.English, levelNumber));

        return level;
    }

    /// <summary>
    /// Returns the three word rows followed by the drag row. wordInfos needs at least 3 *
    /// levelNumber + 3 entries, and each chosen word must be non-empty because its first character
    /// is read.
    /// </summary>
    public static IEnumerable<Piece> BuildLevelPieces(List<WordInfo> wordInfos, WordInfo.Language language, int levelNumber)
    {
        var piecesContainer1 = BuildWordPieces(wordInfos[levelNumber * 3], language);
        var piecesContainer2 = BuildWordPieces(wordInfos[levelNumber * 3 + 1], language);
        var piecesContainer3 = BuildWordPieces(wordInfos[levelNumber * 3 + 2], language);

        // One draggable letter per word, taken from its first character. If two words share a
        // first letter (e.g. BAG and BED), that letter appears twice here, because only the random
        // additions below are checked for duplicates.
        var initialDragTexts = new List<string>
        {
            new string(wordInfos[levelNumber * 3].GetWord(language)[0], 1),
            new string(wordInfos[levelNumber * 3 + 1].GetWord(language)[0], 1),
            new string(wordInfos[levelNumber * 3 + 2].GetWord(language)[0], 1),
        };

        // Adds random letters not already present until the drag row has as many pieces as a word
        // row: 12 for words up to 10 letters. For example, BAG, CUP and EGG give B, C, E plus nine
        // distinct random letters.
        while (initialDragTexts.Count < piecesContainer1.Count)
        {
            var rndText = DragChars[Random.Next(DragChars.Count)];
            if (!initialDragTexts.Contains(rndText))
                initialDragTexts.Add(rndText);
        }

        var dragPieces = new List<Piece>();
        foreach (var text in initialDragTexts)
        {
            // Text and Id are the letter itself, the same string the matching snap target lists in
            // ValidSnapPieces.
            dragPieces.Add(new TextPiece { Behaviour = Behaviour.Draggable, Text = text, Id = text });
        }

        // Shuffled so the correct letters do not sit in the first three places.
        dragPieces.Shuffle();

        // Row 1 must be arranged before its height is read on the next line, since that height
        // spaces the later rows.
        ArrangePiecesStretch(piecesContainer1, maxPieceCount: piecesContainer1.Count, sizeGapRatio: 0.2, horizontal: true, offsetWidthHeight: 0.2);
        var container1Height = piecesContainer1[0].Size.Height;
        // Rows are 1.5 row heights apart: offsets 0.2, 0.2 + 1.5h and 0.2 + 3h. With h = 0.1, that
        // is 0.2, 0.35 and 0.5.
        ArrangePiecesStretch(piecesContainer2, maxPieceCount: piecesContainer2.Count, sizeGapRatio: 0.2, horizontal: true, offsetWidthHeight: 0.2 + container1Height * 1.5);
        ArrangePiecesStretch(piecesContainer3, maxPieceCount: piecesContainer3.Count, sizeGapRatio: 0.2, horizontal: true, offsetWidthHeight: 0.2 + container1Height * 1.5 * 2);

        // The drag row uses a fixed offset of 0.8, independent of the word rows.
        ArrangePiecesStretch(dragPieces, maxPieceCount: dragPieces.Count, sizeGapRatio: 0.2, horizontal: true, offsetWidthHeight: 0.8);

        // Word rows come first, then the drag pieces.
        return piecesContainer1.Concat(piecesContainer2).Concat(piecesContainer3).Concat(dragPieces);
    }

    /// <summary>
    /// Row layout: fixed image, transparent spacer, letters, then transparent padding up to 12
    /// pieces.
    /// </summary>
    private static List<Piece> BuildWordPieces(WordInfo wordInfo, WordInfo.Language language)
    {
        var pieces = new List<Piece>();
        var imagePiece = new ImagePiece { Behaviour = Behaviour.Fixed, ImageSource = wordInfo.ImageSource };
        pieces.Add(imagePiece);
        pieces.Add(new TransparentPiece());

        for (int i = 0; i < wordInfo.GetWord(language).Length; i++)
        {
            var text = new string(wordInfo.GetWord(language)[i], 1);
            // Only the first letter becomes a "?" target that accepts that letter; the others are
            // shown as fixed text. For APPLE: image, spacer, "?" (accepts "A"), P, P, L, E, then 5
            // transparent pieces.
            if (i == 0)
                pieces.Add(new TextPiece
                    { Behaviour = Behaviour.SnapTarget, Text = "?", ValidSnapPieces = [text] });
            else
                pieces.Add(new TextPiece { Behaviour = Behaviour.Fixed, Text = text });
        }

        // Padding gives every row the same piece count. A word longer than 10 letters would make
        // the row exceed 12, which the constructor's filter prevents.
        while (pieces.Count < 12)
            pieces.Add(new TransparentPiece());

        return pieces;
    }

    /// <summary>
    /// One picture with its word in four languages.
    /// </summary>
    public class WordInfo
    {
        public string EnglishWord { get; set; }
        public string FrenchWord { get; set; }
        public string SpanishWord { get; set; }
        public string GermanWord { get; set; }
        public string ImageSource { get; set; }

        public string GetWord(Language language)
        {
            switch (language)
            {
                case Language.English:
                    return EnglishWord;
                case Language.Spanish:
                    return SpanishWord;
                case Language.French:
                    return FrenchWord;
                case Language.German:
                    return GermanWord;
                // Any Language value outside the four named members yields an empty string.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Explicit numbers keep each member's value fixed if members are reordered.
        /// </summary>
        public enum Language
        {
            English = 0,
            French = 1,
            Spanish = 2,
            German = 3,
        }
    }
}
