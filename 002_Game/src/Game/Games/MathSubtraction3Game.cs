/*
 * Seventeen levels of equations of the form a - b - c, built by
 * MathAddition1Game.BuildLevelPieces. The operand ceiling rises by one per level and answers run
 * from 1 to 20.
 */
using System;
using System.Collections.Generic;

namespace TouchGame.Game.Games
{
    class MathSubtraction3Game : Game
    {
        #region Constructors

        public MathSubtraction3Game()
        {
            LevelIds = GenerateLevelIds(17);
        }

        #endregion

        #region Properties

        public override Guid Id => new Guid("9CEFD310-E202-4819-B732-F58BE34AE200");
        
        public override string Name => AppResources.Game_MathSubtraction3;

        public override List<Guid> LevelIds { get; set; }

        public override string GameImageSource => "TouchGame.Game.Games.MathAddAndSubtractAssets.MathAddAndSubtract6GameImage.png";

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

            const int minNumber = 0;
            // At index 0 the operands run from 0 to 4, so only answers 1 to 4 occur, such as 4 - 0
            // - 3. Unlike the other subtraction games, 0 is allowed as an operand here.
            var maxNumber = levelIndex + 4;
            const int minResult = 1;
            const int maxResult = 20;

            level.Pieces.AddRange(MathAddition1Game.BuildLevelPieces(minNumber, maxNumber, minResult, maxResult, [MathAddition1Game.Operator.Subtraction, MathAddition1Game.Operator.Subtraction]));

            return level;
        }

        #endregion
    }
}
