/*
 * Fourteen levels of equations of the form a + b - c with operands 1 to 10, built by
 * MathAddition1Game.BuildLevelPieces. The result window rises with the level, and the 11-20 answer
 * row is always forced on.
 */
using System;
using System.Collections.Generic;

namespace TouchGame.Game.Games
{
    class MathAdditionSubtraction2Game : Game
    {
        #region Constructors

        public MathAdditionSubtraction2Game()
        {
            LevelIds = GenerateLevelIds(14);
        }

        #endregion

        #region Properties

        public override Guid Id => new Guid("571AE5FF-D074-486D-84F2-8A7123EDCA00");
        
        public override string Name => AppResources.Game_MathAdditionSubtraction2;

        public override List<Guid> LevelIds { get; set; }

        public override string GameImageSource => "TouchGame.Game.Games.MathAddAndSubtractAssets.MathAddAndSubtract8GameImage.png";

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

            const int minNumber = 1;
            const int maxNumber = 10;
            // Index 0 allows results 4 to 7. The floor stops at 10 from index 6, while the ceiling
            // keeps rising until it reaches 20 at index 13. The final true shows the 11-20 row
            // even on early levels whose answers stay at or below 10.
            var minResult = Math.Min(levelIndex + 4, 10);
            var maxResult = levelIndex + 7;

            level.Pieces.AddRange(MathAddition1Game.BuildLevelPieces(minNumber, maxNumber, minResult, maxResult, [MathAddition1Game.Operator.Addition, MathAddition1Game.Operator.Subtraction], true));

            return level;
        }

        #endregion
    }
}
