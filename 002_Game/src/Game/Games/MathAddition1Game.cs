/*
 * Generates arithmetic drag-and-drop levels. Each level has four random equations, shown as fixed
 * number and sign tiles ending in a "?" snap target, plus rows of draggable answer tiles. This
 * class's own fourteen levels use single additions with operands 0 to 10, but its static
 * BuildLevelPieces and Operator are the shared builder that the other math games call with their
 * own ranges and operator lists. BuildLevelPieces draws operand tuples until four distinct ones
 * fall within the result range, lays them out, then adds the answer tiles. CalculateResult
 * evaluates a tuple left to right and also supplies each target's accepted answer.
 */
using System;
using System.Collections.Generic;
using Common.Utils;
using TouchGame.Game.Pieces;

namespace TouchGame.Game.Games
{
    class MathAddition1Game : Game
    {
        #region Constructors

        public MathAddition1Game()
        {
            LevelIds = GenerateLevelIds(14);
        }

        #endregion

        #region Properties

        public override Guid Id => new Guid("ED818AEE-47D0-44FC-B2DA-E221A483CA00");

        public override string Name => AppResources.Game_MathAddition1;

        public override List<Guid> LevelIds { get; set; }

        public override string GameImageSource => "TouchGame.Game.Games.MathAddAndSubtractAssets.MathAddAndSubtract1GameImage.png";

        #endregion

        #region Implementation

        public override string GetLevelImageSource(Guid levelId)
        {
            return null;
        }

        public override Level GetLevel(Guid levelId)
        {
            if (!LevelIds.Contains(levelId))
            {
                return null;
            }

            var levelIndex = LevelIds.IndexOf(levelId);
            var level = new Level(levelId, levelIndex);

            // Integer division raises the ceiling every two levels: index 0 or 1 gives 4 and index
            // 13 gives 10, so this game never gets the 11-20 answer row.
            var maxResult = levelIndex / 2 + 4;

            // Operands run from 0 to 10 and results from 1 to maxResult. At index 0 that allows
            // sums from 1 to 4, such as 0 + 3 or 2 + 2.
            level.Pieces.AddRange(BuildLevelPieces(0, 10, 1, maxResult, new List<Operator>() { Operator.Addition }));

            return level;
        }

        /// <summary>
        /// These are the operations between consecutive operands. The list passed to
        /// BuildLevelPieces has one entry per gap, so its length fixes how many numbers each
        /// equation has.
        /// </summary>
        public enum Operator
        {
            Addition,
            Subtraction
        }

        /// <summary>
        /// Returns the pieces in this order: equation tiles, then the optional 11-20 answers, then
        /// the 1-10 answers. force20ResultPieces adds the 11-20 row even when maxResult is 10 or
        /// less.
        /// </summary>
        public static IEnumerable<Piece> BuildLevelPieces(int minNumber, int maxNumber, int minResult, int maxResult, List<Operator> operators, bool force20ResultPieces = false)
        {
            List<Piece> pieces = [];

            // Equations
            List<List<int>> equationDatas = [];
            // This is rejection sampling: random tuples are kept only if their result is in range
            // and they are not already chosen. The ranges must therefore allow at least four
            // distinct tuples, or this loop never ends.
            while (equationDatas.Count < 4)
            {
                List<int> equationData = [];
                for (int p = 0; p < operators.Count + 1; p++)
                {
                    // The upper bound of Next is exclusive, so the +1 lets maxNumber itself be
                    // drawn.
                    equationData.Add(Random.Next(minNumber, maxNumber + 1));
                }
                if (CalculateResult(operators, equationData) >= minResult && CalculateResult(operators, equationData) <= maxResult)
                {
                    var valueAlreadyExist = false;
                    foreach (List<int> existingEquation in equationDatas)
                    {
                        // Duplicates are judged by operand lists, not by results, so two kept
                        // equations may share the same answer.
                        if (equationData.Identical(existingEquation))
                        {
                            valueAlreadyExist = true;
                            break;
                        }
                    }
                    if (!valueAlreadyExist)
                    {
                        equationDatas.Add(equationData);
                    }
                }
            }

            // Equations pieces
            var pieceHeight = 0d;
            // Four equations sit on two rows. Equations 0 and 2 span 0 to 0.5 and equations 1 and
            // 3 span 0.5 to 1. Equations 2 and 3 also add 1.5 first-row piece heights to the 0.2
            // offset.
            for (int p = 0; p < 4; p++)
            {
                List<Piece> thePieces = [];
                for (int n = 0; n < equationDatas[p].Count; n++)
                {
                    thePieces.Add(new TextPiece
                    {
                        Behaviour = Behaviour.Fixed,
                        Text = equationDatas[p][n].ToString(),
                        BackgroundColor = Colors.LightGray
                    });

                    // Each number tile is followed by a sign tile. The sign after the last number
                    // stays "=", so [3, 4] with Addition reads 3 + 4 = ?.
                    string sign = "=";
                    if (n < operators.Count)
                    {
                        switch (operators[n])
                        {
                            case Operator.Addition:
                                sign = "+";
                                break;
                            case Operator.Subtraction:
                                sign = "-";
                                break;
                        }
                    }

                    thePieces.Add(new TextPiece
                    {
                        Behaviour = Behaviour.Fixed,
                        Text = sign,
                        BackgroundColor = Colors.LightGray
                    });
                }
                // The target accepts only a draggable tile whose Id is the result text, for
                // example "7" for 3 + 4. Answer tiles exist only for 1 to 20, and for 11 to 20
                // only when that row is added.
                thePieces.Add(new TextPiece
                {
                    Behaviour = Behaviour.SnapTarget,
                    Text = "?",
                    ValidSnapPieces = [CalculateResult(operators, equationDatas[p]).ToString()]
                });
                if (p == 0)
                {
                    ArrangePiecesStretch(thePieces, thePieces.Count, 0.2, true, 0.2, 0, 0.5);
                    // The first equation's measured height is saved here because the second row's
                    // offset needs it.
                    pieceHeight = thePieces[0].Size.Height;
                }
                else if (p == 1)
                {
                    ArrangePiecesStretch(thePieces, thePieces.Count, 0.2, true, 0.2, 0.5, 1);
                }
                else if (p == 2)
                {
                    ArrangePiecesStretch(thePieces, thePieces.Count, 0.2, true, 0.2 + pieceHeight * 1.5, 0, 0.5);
                }
                else if (p == 3)
                {
                    ArrangePiecesStretch(thePieces, thePieces.Count, 0.2, true, 0.2 + pieceHeight * 1.5, 0.5, 1);
                }
                pieces.AddRange(thePieces);
            }

            // Choice pieces (11-20) (optional)
            var choice20PiecesHeight = 0d;
            // Each number is added in five copies, more than the four equations, so every target
            // can be filled even when all four answers are equal.
            if (force20ResultPieces || maxResult > 10)
            {
                for (int p = 0; p < 5; p++)
                {
                    List<Piece> thePieces = [];
                    for (int n = 11; n <= 20; n++)
                    {
                        thePieces.Add(new TextPiece
                        {
                            Behaviour = Behaviour.Draggable,
                            Text = n.ToString(),
                            Id = n.ToString(),
                        });
                        // This runs after every tile is added, so the last call, made with all ten
                        // tiles, sets the final layout of this copy.
                        ArrangePiecesStretch(thePieces, thePieces.Count, 0.5, true, 0.8, 0, 1);
                    }
                    // This row's height is used to lift the 1-10 row above it. It stays 0 when the
                    // row is skipped.
                    choice20PiecesHeight = thePieces[0].Size.Height;
                    pieces.AddRange(thePieces);
                }
            }

            // Choice pieces (1-10)
            for (int p = 0; p < 5; p++)
            {
                List<Piece> thePieces = [];
                for (int n = 1; n <= 10; n++)
                {
                    thePieces.Add(new TextPiece
                    {
                        Behaviour = Behaviour.Draggable,
                        Text = n.ToString(),
                        Id = n.ToString(),
                    });
                    // Without an 11-20 row the offset is plain 0.8. Otherwise it moves up by 1.2
                    // times that row's height.
                    ArrangePiecesStretch(thePieces, thePieces.Count, 0.5, true, 0.8 - choice20PiecesHeight * 1.2, 0, 1);
                }
                pieces.AddRange(thePieces);
            }

            return pieces;
        }

        /// <summary>
        /// Evaluates strictly left to right with no precedence: [7, 3, 2] with Addition then
        /// Subtraction gives 7 + 3 - 2 = 8. The equation must hold operators.Count + 1 numbers.
        /// </summary>
        private static int CalculateResult(List<Operator> operators, List<int> equation)
        {
            var result = equation[0];
            for (var i = 0; i < operators.Count; i++)
            {
                switch (operators[i])
                {
                    case Operator.Addition:
                        result += equation[i + 1];
                        break;
                    case Operator.Subtraction:
                        result -= equation[i + 1];
                        break;
                }
            }

            return result;
        }

        #endregion
    }
}
