/*
 * Builds the levels of a colour-matching board. Each board has a row of fixed colour swatches, a
 * row of "?" snap targets under it, and one or two rows of draggable swatches. GetLevel turns a
 * level id into a target count and a drag count and passes them to the static BuildLevelPieces,
 * which the other colour match games also call with more colours per piece. A target, its question
 * piece and its matching drag piece are linked only by sharing the piece index as Id. Those ids
 * must therefore be set before the drag pieces are shuffled.
 */
using Common;
using Common.Utils;
using Microsoft.Maui.Graphics;
using System;
using System.Collections.Generic;
using System.Linq;
using TouchGame.Game.Pieces;

namespace TouchGame.Game.Games
{
    internal class ColorMatch1Game : Game
    {
        public ColorMatch1Game() : base()
        {
            // Sixteen levels, which must agree with the two bands in GetLevel: indexes 0 to 7 and
            // 8 to 15.
            LevelIds = GenerateLevelIds(16);  // Number of levels.
        }

        public override Guid Id => new Guid("3C27C571-070A-4533-B0E9-1A0D1A332C00");

        public override string Name => AppResources.Game_ColorMatch1;

        public override List<Guid> LevelIds { get; set; }

        public override string GameImageSource => "TouchGame.Game.Games.ColorsCategoryAssets.Colors1GameImage.png";

        public override string? GetLevelImageSource(Guid levelId)
        {
            return null;
        }

        public override Level? GetLevel(Guid levelId)
        {
            // An id that is not in LevelIds gives null. Otherwise the id's position in LevelIds is
            // the level index that sets the difficulty.
            if (!LevelIds.Contains(levelId))
                return null;

            var levelIndex = LevelIds.IndexOf(levelId);

            var level = new Level(levelId, levelIndex);

            int targetCount, dragCount;
            // The first band grows targets and drag pieces together, so every drag piece has a
            // target; index 4 gives 7 and 7. The second band keeps 10 drag pieces and restarts the
            // targets at 3; index 12 gives 7 targets and 10 drag pieces, 3 of which match no
            // question piece.
            if (levelIndex < 8)
            {
                targetCount = levelIndex + 3;  // 3-10
                dragCount = levelIndex + 3;
            }
            else
            {
                targetCount = levelIndex - 5;  // 3-10
                dragCount = 10;
            }

            // One colour per piece.
            level.Pieces.AddRange(BuildLevelPieces(targetCount, dragCount, 1));

            return level;
        }

        /// <summary>
        /// Returns the targets, then the question pieces, then the drag pieces. targetPieceCount
        /// must be at least 1, because the first target's height is read for layout. It must also
        /// be no larger than dragPieceCount, because both loops index chosenColors by piece index
        /// and the entries are requested for the drag count. colorCount must be 1, 2, 3, 4, 6 or 9;
        /// any other value throws a plain Exception.
        /// </summary>
        public static IEnumerable<Piece> BuildLevelPieces(int targetPieceCount, int dragPieceCount, int colorCount)
        {
            // One copy of the full palette per colour slot, as object for the generic helper; with
            // colorCount 3 this gives three lists of the ten colours.
            var allColors = new List<List<object>>();
            for (var colorIndex = 0; colorIndex < colorCount; colorIndex++)
                allColors.Add(TheColors.Cast<object>().ToList());

            // Entry i supplies the colours of both target i and drag piece i, which is what makes
            // them a matching pair. Each entry is read as holding at least colorCount colours.
            var chosenColors = Game.GetRandomValuesLists(allColors, dragPieceCount, true, int.MaxValue);

            var result = new List<Piece>();

            var targetPieces = new List<Piece>();
            for (var pieceIndex = 0; pieceIndex < targetPieceCount; pieceIndex++)
            {
                var pieceColors = chosenColors[pieceIndex].Cast<Color>().ToList();

                Piece targetPiece;
                // The piece type is picked by colour count, and slot k takes the colour at
                // position k of the entry.
                if (colorCount == 1)
                {
                    targetPiece = new Color1Piece
                    {
                        Color1 = pieceColors[0],
                    };
                }
                else if (colorCount == 2)
                {
                    targetPiece = new Color2Piece
                    {
                        Color1 = pieceColors[0],
                        Color2 = pieceColors[1],
                    };
                }
                else if (colorCount == 3)
                {
                    targetPiece = new Color3Piece
                    {
                        Color1 = pieceColors[0],
                        Color2 = pieceColors[1],
                        Color3 = pieceColors[2],
                    };
                }
                else if (colorCount == 4)
                {
                    targetPiece = new Color4Piece
                    {
                        Color1 = pieceColors[0],
                        Color2 = pieceColors[1],
                        Color3 = pieceColors[2],
                        Color4 = pieceColors[3],
                    };
                }
                else if (colorCount == 6)
                {
                    targetPiece = new Color6Piece
                    {
                        Color1 = pieceColors[0],
                        Color2 = pieceColors[1],
                        Color3 = pieceColors[2],
                        Color4 = pieceColors[3],
                        Color5 = pieceColors[4],
                        Color6 = pieceColors[5],
                    };
                }
                else if (colorCount == 9)
                {
                    targetPiece = new Color9Piece
                    {
                        Color1 = pieceColors[0],
                        Color2 = pieceColors[1],
                        Color3 = pieceColors[2],
                        Color4 = pieceColors[3],
                        Color5 = pieceColors[4],
                        Color6 = pieceColors[5],
                        Color7 = pieceColors[6],
                        Color8 = pieceColors[7],
                        Color9 = pieceColors[8],
                    };
                }
                else
                {
                    throw new Exception();
                }

                targetPiece.Behaviour = Behaviour.Fixed;
                // Question piece i names this index string in its ValidSnapPieces.
                targetPiece.Id = pieceIndex.ToString();

                targetPieces.Add(targetPiece);
            }

            // One "?" per target, in target order, accepting only the piece whose Id equals that
            // target's index.
            var questionPieces = new List<Piece>();
            foreach (var targetPiece in targetPieces)
            {
                var questionPiece = new TextPiece
                {
                    Behaviour = Behaviour.SnapTarget,
                    Text = "?",
                    ValidSnapPieces = new List<string> { targetPiece.Id },
                };
                questionPieces.Add(questionPiece);
            }

            var dragPieces = new List<Piece>();
            // The first targetPieceCount drag pieces copy the targets' colours and index ids.
            // Later drag pieces get ids that no question piece accepts.
            for (var pieceIndex = 0; pieceIndex < dragPieceCount; pieceIndex++)
            {
                var pieceColors = chosenColors[pieceIndex].Cast<Color>().ToList();

                Piece dragPiece;
                if (colorCount == 1)
                {
                    dragPiece = new Color1Piece
                    {
                        Color1 = pieceColors[0],
                    };
                }
                else if (colorCount == 2)
                {
                    dragPiece = new Color2Piece
                    {
                        Color1 = pieceColors[0],
                        Color2 = pieceColors[1],
                    };
                }
                else if (colorCount == 3)
                {
                    dragPiece = new Color3Piece
                    {
                        Color1 = pieceColors[0],
                        Color2 = pieceColors[1],
                        Color3 = pieceColors[2],
                    };
                }
                else if (colorCount == 4)
                {
                    dragPiece = new Color4Piece
                    {
                        Color1 = pieceColors[0],
                        Color2 = pieceColors[1],
                        Color3 = pieceColors[2],
                        Color4 = pieceColors[3],
                    };
                }
                else if (colorCount == 6)
                {
                    dragPiece = new Color6Piece
                    {
                        Color1 = pieceColors[0],
                        Color2 = pieceColors[1],
                        Color3 = pieceColors[2],
                        Color4 = pieceColors[3],
                        Color5 = pieceColors[4],
                        Color6 = pieceColors[5],
                    };
                }
                else if (colorCount == 9)
                {
                    dragPiece = new Color9Piece
                    {
                        Color1 = pieceColors[0],
                        Color2 = pieceColors[1],
                        Color3 = pieceColors[2],
                        Color4 = pieceColors[3],
                        Color5 = pieceColors[4],
                        Color6 = pieceColors[5],
                        Color7 = pieceColors[6],
                        Color8 = pieceColors[7],
                        Color9 = pieceColors[8],
                    };
                }
                else
                {
                    throw new Exception();
                }

                dragPiece.Behaviour = Behaviour.Draggable;
                dragPiece.Id = pieceIndex.ToString();

                dragPieces.Add(dragPiece);
            }

            // Shuffled after the ids are set, so the screen order hides the answer while matching
            // by Id still works.
            dragPieces.Shuffle();

            // The rows differ only in the last argument. The question row is offset by 1.2 times
            // the first target's height, which is read after the targets are arranged.
            Game.ArrangePiecesStretch(targetPieces, 10, 0.5, true, 0.2);
            Game.ArrangePiecesStretch(questionPieces, 10, 0.5, true, 0.2 + targetPieces[0].Size.Height * 1.2);
            // Ten drag pieces per row at most. Pieces 10 to 19 get a second row offset by 1.2
            // drag-piece heights, as when dragPieceCount is 20. These calls do not arrange any
            // pieces past index 19.
            Game.ArrangePiecesStretch(dragPieces.SubList(0, Math.Min(dragPieces.Count, 10)), 10, 0.5, true, 0.8);
            if (dragPieceCount > 10)
            {
                Game.ArrangePiecesStretch(dragPieces.SubList(10, Math.Min(dragPieces.Count - 10, 10)), 10, 0.5, true, 0.8 - (dragPieces[0].Size.Height * 1.2));
            }

            result.AddRange(targetPieces);
            result.AddRange(questionPieces);
            result.AddRange(dragPieces);

            return result;
        }

        /// <summary>
        /// Ten-colour palette that every colour slot draws from, shared by all colour match games
        /// through BuildLevelPieces.
        /// </summary>
        public static Color[] TheColors = new Color[]
        {
            Colors.DarkBlue,
            Colors.Orange,
            Colors.Purple,
            Colors.Pink,
            Colors.LightGreen,
            Colors.DarkGreen,
            Colors.Yellow,
            Colors.Red,
            Colors.Brown,
            Colors.LightBlue,
        };
    }
}
