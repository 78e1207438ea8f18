/*
 * Sixteen levels of two-number additions with operands 1 to 20, built by
 * MathAddition1Game.BuildLevelPieces. The allowed result window slides upward as the level rises.
 */
using System;
using System.Collections.Generic;

namespace TouchGame.Game.Games
{
    class MathAddition2Game : Game
    {
        #region Constructors

        public MathAddition2Game()
        {
            LevelIds = GenerateLevelIds(16);
        }

        #endregion

        #region Properties

        public override Guid Id => new Guid("DEBE0E08-00E9-469E-BCC9-08854451E200");
        
        public override string Name => AppResources.Game_MathAddition2;

        public override List<Guid> LevelIds { get; set; }

        public override string GameImageSource => "TouchGame.Game.Games.MathAddAndSubtractAssets.MathAddAndSubtract2GameImage.png";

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

            // The window is always six values wide and moves up every two levels: index 0 allows 8
            // to 13, and index 15 allows 15 to 20. Since maxResult is always above 10, the 11-20
            // answer row always appears.
            var minResult = levelIndex / 2 + 8;
            var maxResult = levelIndex / 2 + 13;

            level.Pieces.AddRange(MathAddition1Game.BuildLevelPieces(1, 20, minResult, maxResult, new List<MathAddition1Game.Operator>() { MathAddition1Game.Operator.Addition }));

            return level;
        }

        #endregion
    }
}
