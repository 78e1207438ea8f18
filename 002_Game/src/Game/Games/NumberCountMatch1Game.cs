/*
 * Builds number-matching levels with three rows: fixed digit tiles, "?" snap targets below them,
 * and shuffled draggable dice images for 0 through 9. Each target accepts only the dice piece
 * whose Id equals its digit. GetLevel maps the sixteen levels to a target count and decides
 * whether the digits run consecutively from 0 or come from GetRandomValues. The dice images come
 * from CountMatch1Game.ResolveDiceImageSource. NumberCountMatch2Game uses the same layout with the
 * digits and dice swapped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Utils;
using TouchGame.Game.Pieces;

namespace TouchGame.Game.Games
{
    class NumberCountMatch1Game : Game
    {
        #region Constructors

        public NumberCountMatch1Game()
        {
            LevelIds = GenerateLevelIds(16);
        }

        #endregion

        #region Properties

        public override Guid Id => new Guid("B11152C8-00FB-4690-A86D-385B5D3DAE00");
        
        public override string Name => AppResources.Game_NumberCountMatch1;

        public override List<Guid> LevelIds { get; set; }

        public override string GameImageSource => "TouchGame.Game.Games.NumbersCategoryAssets.Numbers5GameImage.png";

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

            // Levels 0-7 show the first levelIndex + 3 digits in order, so index 0 shows 0, 1 and
            // 2. Levels 8-15 start again at three targets and grow to ten, with digits from
            // GetRandomValues: index 8 has 3 targets and index 15 has 10.
            if (levelIndex < 8)
            {
                level.Pieces.AddRange(BuildLevelPieces(levelIndex + 3, false));
            }
            else
            {
                level.Pieces.AddRange(BuildLevelPieces(levelIndex - 5, true));
            }

            return level;
        }

        #endregion

        /// <summary>
        /// These digits serve both as targets and as the draggable set. The array is public, static
        /// and writable, so a change here affects every level built afterwards.
        /// </summary>
        public static int[] TheNumbers = [0, 1, 2, 3, 4, 5, 6, 7, 8, 9];
        public static IEnumerable<Piece> BuildLevelPieces(int targetPieceCount, bool randomTargetNumbers)
        {
            List<Piece> pieces = [];
            List<Piece> targetPieces = [];
            List<Piece> snapPieces = [];
            List<Piece> countersPieces = [];
            List<int> targetNumbers;
            if (randomTargetNumbers)
            {
                // The digits are cast to object and back to match GetRandomValues' parameter and
                // return types.
                targetNumbers = GetRandomValues(TheNumbers.Cast<object>().ToList(), targetPieceCount, true).Cast<int>().ToList();
            }
            else
            {
                // Takes the first targetPieceCount digits, so 0 is always the first target on the
                // ordered levels.
                targetNumbers = TheNumbers.SubList(0, targetPieceCount).ToList();
            }

            // Targets
            const int maxPieceCount = 10;
            foreach (var number in targetNumbers)
            {
                Piece piece = new TextPiece
                {
                    Text = number.ToString(),
                    BackgroundColor = Colors.LightGray
                };
                piece.Behaviour = Behaviour.Fixed;
                // The Id is the digit text, which the snap target below lists as its only valid
                // piece.
                piece.Id = number.ToString();
                targetPieces.Add(piece);
            }

            // Snaps
            foreach (var piece in targetPieces)
            {
                // Snap targets are built in the same order as the digits, so the nth "?" belongs
                // to the nth digit.
                Piece snapPiece = new TextPiece
                {
                    Behaviour = Behaviour.SnapTarget,
                    Text = "?",
                    ValidSnapPieces = [piece.Id]
                };

                snapPieces.Add(snapPiece);
            }

            // Counters
            foreach (var number in TheNumbers)
            {
                // All ten dice are offered whatever the target count, so dice without a matching
                // target stay on the board as extras.
                ImagePiece countPiece = new()
                {
                    ImageSource = CountMatch1Game.ResolveDiceImageSource(number),
                    BackgroundColor = Colors.White,
                    ShowBorder = false,
                    Behaviour = Behaviour.Draggable,
                    Id = number.ToString()
                };

                countersPieces.Add(countPiece);
            }

            // Shuffle counter pieces
            countersPieces.Shuffle();

            // Arrange pieces
            ArrangePiecesStretch(targetPieces, maxPieceCount, 0.5, true, 0.2, 0, 1);
            // The snap row sits 1.2 target heights below the target row. Reading targetPieces[0]
            // needs at least one target, and GetLevel always asks for three or more.
            ArrangePiecesStretch(snapPieces, maxPieceCount, 0.5, true, 0.2 + targetPieces[0].Size.Height * 1.2, 0, 1);
            // Every row is laid out with ten slots. The dice were shuffled beforehand, and at most
            // ten are passed, which is all of them while TheNumbers has ten entries.
            ArrangePiecesStretch(countersPieces.SubList(0, Math.Min(countersPieces.Count, maxPieceCount)), maxPieceCount, 0.5, true, 0.8, 0, 1);

            // Return all pieces
            pieces.AddRange(targetPieces);
            pieces.AddRange(snapPieces);
            // All ten dice are returned, after the targets and snaps.
            pieces.AddRange(countersPieces);
            return pieces;
        }
    }
}
