/*
 * Seventeen levels of two-number subtractions with operands 1 to 20, built by
 * MathAddition1Game.BuildLevelPieces. The lowest allowed answer drops by one per level.
 */
using System;
using System.Collections.Generic;

namespace TouchGame.Game.Games
{
    class MathSubtraction2Game : Game
    {
        #region Constructors

        public MathSubtraction2Game()
        {
            LevelIds = GenerateLevelIds(17);
        }

        #endregion

        #region Properties

        public override Guid Id => new Guid("83C37B6E-72E6-420C-A479-2FF1B4159100");
        
        public override string Name => AppResources.Game_MathSubtraction2;

        public override List<Guid> LevelIds { get; set; }

        public override string GameImageSource => "TouchGame.Game.Games.MathAddAndSubtractAssets.MathAddAndSubtract5GameImage.png";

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
            const int maxNumber = 20;
            // At index 0 answers must be 17 to 20, which allows only six pairs, such as 20 - 3 and
            // 19 - 2. By index 16 any answer from 1 to 20 is accepted. maxResult 20 always adds
            // the 11-20 row.
            var minResult = 17 - levelIndex;
            const int maxResult = 20;

            level.Pieces.AddRange(MathAddition1Game.BuildLevelPieces(minNumber, maxNumber, minResult, maxResult, [MathAddition1Game.Operator.Subtraction]));

            return level;
        }

        #endregion
    }
}
