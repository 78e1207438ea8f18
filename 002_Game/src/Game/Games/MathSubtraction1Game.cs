/*
 * Fourteen levels of two-number subtractions with answers 1 to 10, built by
 * MathAddition1Game.BuildLevelPieces. The operand ceiling rises every two levels.
 */
using System;
using System.Collections.Generic;

namespace TouchGame.Game.Games
{
    class MathSubtraction1Game : Game
    {
        #region Constructors

        public MathSubtraction1Game()
        {
            LevelIds = GenerateLevelIds(14);
        }

        #endregion

        #region Properties

        public override Guid Id => new Guid("A94266A7-9AA7-4E28-B6D7-02BC940C3500");
        
        public override string Name => AppResources.Game_MathSubtraction1;

        public override List<Guid> LevelIds { get; set; }

        public override string GameImageSource => "TouchGame.Game.Games.MathAddAndSubtractAssets.MathAddAndSubtract4GameImage.png";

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

            var maxNumber = levelIndex / 2 + 4;

            // Results must be at least 1, so the first operand is always the larger one. At index
            // 0 the operands are 1 to 4, which leaves six usable pairs such as 4 - 1, enough for
            // four distinct equations.
            level.Pieces.AddRange(MathAddition1Game.BuildLevelPieces(1, maxNumber, 1, 10, [MathAddition1Game.Operator.Subtraction]));

            return level;
        }

        #endregion
    }
}
