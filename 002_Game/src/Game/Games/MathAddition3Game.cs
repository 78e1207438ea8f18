/*
 * Fourteen levels of three-number sums built through MathAddition1Game.BuildLevelPieces, with the
 * operand ceiling rising by one per level.
 */
using System;
using System.Collections.Generic;

namespace TouchGame.Game.Games
{
    class MathAddition3Game : Game
    {
        #region Constructors

        public MathAddition3Game()
        {
            LevelIds = GenerateLevelIds(14);
        }

        #endregion

        #region Properties

        public override Guid Id => new Guid("2E5E1D0A-56E8-4EB1-BACD-9BF48F2CAA00");
        
        public override string Name => AppResources.Game_MathAddition3;

        public override List<Guid> LevelIds { get; set; }

        public override string GameImageSource => "TouchGame.Game.Games.MathAddAndSubtractAssets.MathAddAndSubtract3GameImage.png";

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

            // Two Addition entries mean three operands from 0 to levelIndex + 2, summing to 2
            // through 20. Index 0 draws from 0 to 2, while index 13 draws from 0 to 15, where the
            // cap of 20 rejects many draws. maxResult 20 always adds the 11-20 row.
            level.Pieces.AddRange(MathAddition1Game.BuildLevelPieces(0, levelIndex + 2, 2, 20, new List<MathAddition1Game.Operator>() { MathAddition1Game.Operator.Addition, MathAddition1Game.Operator.Addition }));

            return level;
        }

        #endregion
    }
}
