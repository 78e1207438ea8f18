/*
 * Sixteen levels of equations of the form a + b - c with answers 1 to 10, built by
 * MathAddition1Game.BuildLevelPieces. The operand range grows with the level.
 */
using System;
using System.Collections.Generic;

namespace TouchGame.Game.Games
{
    class MathAdditionSubtraction1Game : Game
    {
        #region Constructors

        public MathAdditionSubtraction1Game()
        {
            LevelIds = GenerateLevelIds(16);
        }

        #endregion

        #region Properties

        public override Guid Id => new Guid("C1956AC5-805F-45FF-B5D9-C265A46EBB00");
        
        public override string Name => AppResources.Game_MathAdditionSubtraction1;

        public override List<Guid> LevelIds { get; set; }

        public override string GameImageSource => "TouchGame.Game.Games.MathAddAndSubtractAssets.MathAddAndSubtract7GameImage.png";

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

            var minNumber = 1;
            // Index 0 or 1 gives operands 1 to 3, and index 15 gives 1 to 10. Draws with results
            // below 1, such as 1 + 1 - 3, are redrawn, and maxResult 10 keeps the 11-20 answer row
            // off.
            var maxNumber = levelIndex / 2 + 3;

            level.Pieces.AddRange(MathAddition1Game.BuildLevelPieces(minNumber, maxNumber, 1, 10, new List<MathAddition1Game.Operator>() { MathAddition1Game.Operator.Addition, MathAddition1Game.Operator.Subtraction }));

            return level;
        }

        #endregion
    }
}
