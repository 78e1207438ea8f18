/*
 * Defines the game catalogue and the helpers that games use to build levels. Categories is a
 * static list that creates one instance of each listed Game. Each Game exposes its level ids and
 * builds a Level, a numbered list of Pieces, on request. The static helpers draw random value
 * combinations from a shared Random and lay pieces out in fractional board coordinates. In these
 * coordinates a Position is the piece's centre and a Size its extent, both as fractions of board
 * width and height, which Board later scales to pixels.
 */
using System;
using System.Collections.Generic;
using Microsoft.Maui.Graphics;
using TouchGame.Utils;
using Point = Microsoft.Maui.Graphics.Point;
using Size = Microsoft.Maui.Graphics.Size;
using TouchGame.Game.Games;

namespace TouchGame.Game
{
    /// <summary>
    /// A named group of games, with an embedded image resource name for its tile.
    /// </summary>
    public class Category
    {
        public string Name { get; set; }
        public List<Game> Games { get; set; }
        public string ImageSource { get; set; }
    }

    public abstract class Game
    {
        /// <summary>
        /// Built once with the type's statics, so every reader of Categories shares the same single
        /// instance of each game.
        /// </summary>
        public static List<Category> Categories = new List<Category>()
        {
            new Category {Name = AppResources.Category_Colors, ImageSource = "TouchGame.Game.Games.ColorsCategoryAssets.CategoryImage.png",
                          Games = new List<Game>() {new ColorMatch1Game(), new ColorMatch2Game(),
                                                    new ColorMatch3Game(), new ColorMatch4Game(),
                                                    new ColorMatch5Game(), new ColorMatch6Game()}},
            new Category {Name = AppResources.Category_Shapes, ImageSource = "TouchGame.Game.Games.ShapesCategoryAssets.CategoryImage.png",
                          Games = new List<Game>() {new ShapeMatch1Game(), new ShapeMatch2Game(), new ShapeMatch3Game()}},
            new Category {Name = AppResources.Category_CountAndNumbers, ImageSource = "TouchGame.Game.Games.NumbersCategoryAssets.CategoryImage.png",
            Games = new List<Game>() {new CountMatch1Game(), new CountMatch2Game(),
                                      new NumberMatch1Game(), new NumberMatch2Game(),
                                      new NumberCountMatch1Game(), new NumberCountMatch2Game()}},
            new Category {Name = AppResources.Category_Sounds, ImageSource = "TouchGame.Game.Games.SoundsAssets.CategoryImage.jpg",
            Games = new List<Game>() {new SoundAnimals1Game(), new SoundAnimals2Game(), new SoundMusicalInstrumentsGame(),
                                      new SoundVehiclesGame(), new SoundObjectsGame()}},
            new Category {Name = AppResources.Category_ConnectImages, ImageSource = "TouchGame.Game.Games.ConnectImagesAssets.CategoryImage.png",
            Games = new List<Game>() {new SameImage1Game(), new SameImage2Game(),
                                      new WhoLivesWhereGame(), new WhoWearsWhatGame(), new WhoDoesWhatGame(),
                                      new GoesTogether1Game(), new GoesTogether2Game(), new GoesTogether3Game(),
                                      new Opposites1Game(), new Opposites2Game(), new Opposites3Game(), new Opposites4Game()}},
            new Category {Name = AppResources.Category_MathAddAndSubtract, ImageSource = "TouchGame.Game.Games.MathAddAndSubtractAssets.CategoryImage.png",
                          Games = new List<Game>() {new MathAddition1Game(), new MathAddition2Game(), new MathAddition3Game(),
                                                    new MathSubtraction1Game(), new MathSubtraction2Game(), new MathSubtraction3Game(),
                                                    new MathAdditionSubtraction1Game(), new MathAdditionSubtraction2Game()}},
            new Category {Name = AppResources.Category_Spelling, ImageSource = "TouchGame.Game.Games.SpellingAssets.CategoryImage.png",
            Games = new List<Game>() {new SpellingEnglish1Game(), new SpellingEnglish2Game(), new SpellingEnglish3Game(),
                                      new SpellingSpanish1Game(), new SpellingSpanish2Game(), new SpellingSpanish3Game(),
                                      new SpellingFrench1Game(), new SpellingFrench2Game(), new SpellingFrench3Game(),
                                      new SpellingGerman1Game(), new SpellingGerman2Game(), new SpellingGerman3Game()}},
            new Category {Name = AppResources.Category_JigsawPuzzles, ImageSource = "TouchGame.Game.Games.JigsawPuzzleAssets.CategoryImage.jpg",
                          Games = new List<Game>() {new JigsawPuzzleWildlifeEasy1Game(), new JigsawPuzzleWildlife1Game(),
                                                    new JigsawPuzzleDisneyEasy1Game(), new JigsawPuzzleDisney1Game(),
                                                    new JigsawPuzzleWildlifeEasy2Game(), new JigsawPuzzleWildlife2Game(),
                                                    new JigsawPuzzleDisneyEasy2Game(), new JigsawPuzzleDisney2Game(),
                                                    new JigsawPuzzleWildlifeEasy3Game(), new JigsawPuzzleWildlife3Game(),
                                                    new JigsawPuzzleDisneyEasy3Game(), new JigsawPuzzleDisney3Game(),
                                                    new JigsawPuzzleWildlifeEasy4Game(), new JigsawPuzzleWildlife4Game(),
                                                    new JigsawPuzzleDisneyEasy4Game(), new JigsawPuzzleDisney4Game()}},
            new Category {Name = AppResources.Category_TellTheTime, ImageSource = "TouchGame.Game.Games.TimeMatchAssets.CategoryImage.png",
                          Games = new List<Game>() {new TimeMatch1Game(), new TimeMatch2Game(), new TimeMatch3Game(), new TimeMatch4Game(),
                                                    new TimeMatch5Game(), new TimeMatch6Game(), new TimeMatch7Game(), new TimeMatch8Game()}},
            new Category {Name = AppResources.Category_RomanNumerals, ImageSource = "TouchGame.Game.Games.RomanNumeralsAssets.CategoryImage.png",
                          Games = new List<Game>() {new RomanNumerals1Game(), new RomanNumerals2Game(), new RomanNumerals3Game(),
                                                    new RomanNumerals4Game(), new RomanNumerals5Game()}},
            new Category {Name = AppResources.Category_CompleteTheSequence, ImageSource = "TouchGame.Game.Games.CompleteTheSequenceAssets.CategoryImage.png",
                          Games = new List<Game>() {new CompleteTheSequence1Game(), new CompleteTheSequence2Game(), new CompleteTheSequence3Game(),
                                                    new CompleteTheSequence4Game(), new CompleteTheSequence5Game(), new CompleteTheSequence6Game(),
                                                    new CompleteTheSequence7Game(), new CompleteTheSequence8Game(), new CompleteTheSequence9Game()}},
        };

        public abstract Guid Id { get; }
        public abstract string Name { get; }
        /// <summary>
        /// Board indexes this list by Level.Number when moving between levels.
        /// </summary>
        public abstract List<Guid> LevelIds { get; set; }
        public abstract string GameImageSource { get; } 

        public abstract string GetLevelImageSource(Guid levelId);

        public abstract Level GetLevel(Guid levelId);

        /// <summary>
        /// One generator shared by all games and by the random helpers, created in the static
        /// constructor.
        /// </summary>
        protected static Random Random { get; private set; }

        static Game()
        {
            Random = new Random();
        }

        /// <summary>
        /// Builds count rows, each taking one value from every list in possibleValuesList at the
        /// same draw index. For lists [A, B, C] and [X, Y] with count 2, both columns are drawn
        /// without repeats, since 2 fits in each, and a result could be [[C, X], [A, Y]]. With
        /// unique set, a draw where two rows match in every column is discarded and redrawn. With
        /// uniqueRetryCount 3 there are at most three draws before null is returned. Without
        /// unique, the first draw is used.
        /// </summary>
        public static List<List<object>> GetRandomValuesLists(List<List<object>> possibleValuesList, int count, bool unique, int uniqueRetryCount)
        {
            List<List<object>> shuffled;
            do
            {
                shuffled = new List<List<object>>();
                foreach (List<object> possibleValues in possibleValuesList)
                    shuffled.Add(GetRandomValues(possibleValues, count, count <= possibleValues.Count));
                if (unique)
                {
                    bool allDistinct = true;
                    for (int i = 0; i < count; i++)
                    {
                        for (int j = 0; j < count; j++)
                            if (j != i)
                            {
                                bool allEqual = true;
                                for (int s = 0; s < shuffled.Count; s++)
                                    if (shuffled[s][i] != shuffled[s][j])
                                    {
                                        allEqual = false;
                                        break;
                                    }
                                if (allEqual)
                                {
                                    allDistinct = false;
                                    break;
                                }
                            }
                        if (!allDistinct)
                            break;
                    }
                    if (allDistinct)
                        break;
                }
                else
                    break;
                // The counter is checked after the decrement, so the value passed in is the number
                // of draws allowed.
                uniqueRetryCount--;
                if (uniqueRetryCount == 0)
                    return null;
            } while (true);
            // Transposes the columns into rows: row i holds the i-th value of each column.
            List<List<object>> ret = new List<List<object>>();
            for (int i = 0; i < count; i++)
            {
                List<object> row = new List<object>();
                foreach (List<object> values in shuffled)
                    row.Add(values[i]);
                ret.Add(row);
            }
            return ret;
        }

        /// <summary>
        /// Draws count values by random index with replacement. With unique set, a value already in
        /// the list is drawn again without advancing i, so count must not exceed the number of
        /// distinct values.
        /// </summary>
        public static List<object> GetRandomValues(List<object> possibleValues, int count, bool unique)
        {
            List<object> list = new List<object>();
            for (int i = 0; i < count; )
            {
                object newVal = possibleValues[Random.Next(0, possibleValues.Count)];
                if (unique && list.Contains(newVal))
                    continue;
                list.Add(newVal);
                i++;
            }
            return list;
        }

        /// <summary>
        /// Sets piece to the bounding box of the pieces it must cover. For two 0.1 by 0.1 pieces
        /// centred at (0.2, 0.5) and (0.4, 0.5), the box runs from 0.15 to 0.45 across and 0.45 to
        /// 0.55 down. That gives Size (0.3, 0.1) centred at (0.3, 0.5). The sentinels start at the
        /// int extremes so the first piece replaces them, and at least one piece is expected.
        /// </summary>
        public static void AdjustPieceSizeAndPositionOverPieces(Piece piece, List<Piece> placeOverPieces)
        {
            double left = int.MaxValue;
            double top = int.MaxValue;
            double right = int.MinValue;
            double bottom = int.MinValue;
            {
                foreach (Piece placeOverPiece in placeOverPieces)
                {
                    left = Math.Min(left, placeOverPiece.Position.X - placeOverPiece.Size.Width / 2);
                    top = Math.Min(top, placeOverPiece.Position.Y - placeOverPiece.Size.Height / 2);
                    right = Math.Max(right, placeOverPiece.Position.X + placeOverPiece.Size.Width / 2);
                    bottom = Math.Max(bottom, placeOverPiece.Position.Y + placeOverPiece.Size.Height / 2);
                }
                piece.Size = new Size(right - left, bottom - top);
                piece.Position = new Point(left + piece.Size.Width / 2, top + piece.Size.Height / 2);
            }
        }

        /// <summary>
        /// Places pieces in a centred row or column along one axis, with offsetWidthHeight as the
        /// fixed coordinate on the other axis. The slot size reserves room for maxPieceCount
        /// pieces, their gaps and two extra slots of margin, so fewer pieces keep the same size.
        /// With maxPieceCount 4, sizeGapRatio 0.5 and a span from 0 to 1, size = 1 / 7.5 ≈ 0.133.
        /// Four pieces then span 0.733, and their centres fall at 0.2, 0.4, 0.6 and 0.8.
        /// </summary>
        public static void ArrangePiecesStretch(IList<Piece> pieces, int maxPieceCount, double sizeGapRatio, bool horizontal, double offsetWidthHeight, double minSpan = 0, double maxSpan = 1)
        {
            double screenAspectRatio = GetScreenAspectRatio();
            double sizeWidthHeight = (maxSpan - minSpan) / (maxPieceCount + 2 + (maxPieceCount - 1) * sizeGapRatio);
            double totalSpan = pieces.Count * sizeWidthHeight + (pieces.Count - 1) * (sizeWidthHeight * sizeGapRatio);
            double pos = minSpan + (maxSpan - minSpan - totalSpan) / 2 + sizeWidthHeight / 2;
            foreach (Piece piece in pieces)
            {
                if (horizontal)
                {
                    // The other dimension is scaled by the window aspect ratio, so the piece comes
                    // out square in pixels when the board has the window's proportions.
                    piece.Size = new Size(sizeWidthHeight, sizeWidthHeight * screenAspectRatio);
                    piece.Position = new Point(pos, offsetWidthHeight);
                }
                else
                {
                    piece.Size = new Size(sizeWidthHeight / screenAspectRatio, sizeWidthHeight);
                    piece.Position = new Point(offsetWidthHeight, pos);
                }
                pos += sizeWidthHeight + sizeWidthHeight * sizeGapRatio;
            }
        }

        /// <summary>
        /// Width over height of the app window; 1200 by 800 gives 1.5.
        /// </summary>
        public static double GetScreenAspectRatio()
        {
            return App.WindowSize.Width / App.WindowSize.Height;
        }

        /// <summary>
        /// Derives level ids from the game's own Id by replacing its last two characters with the
        /// level index as two decimal digits, so count 3 yields ids ending in 01, 02 and 03. The
        /// result depends only on Id and count, so every call returns the same ids.
        /// </summary>
        public List<Guid> GenerateLevelIds(int count)
        {
            List<Guid> levelIds = new List<Guid>();
            var strId = Id.ToString();
            strId = strId.Substring(0, strId.Length - 2);
            for (int i = 1; i <= count; i++)
                levelIds.Add(new Guid(strId + i.ToString("D2")));
            return levelIds;
        }
    }

    /// <summary>
    /// Id and Number are fixed at construction, and Pieces starts empty for the game to fill. Board
    /// treats Number as the level's zero-based index into the game's LevelIds.
    /// </summary>
    public class Level
    {
        public Guid Id { get; private set; }

        public int Number { get; private set; }

        public List<Piece> Pieces { get; private set; }

        public Level(Guid id, int levelNumber)
        {
            Id = id;
            Number = levelNumber;
            Pieces = new List<Piece>();
        }
    }
}
