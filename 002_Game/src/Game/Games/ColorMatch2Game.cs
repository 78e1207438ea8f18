/*
 * Second colour match game: the same board as ColorMatch1Game, built by its BuildLevelPieces with
 * two colours per piece. GetLevel adds a third band of levels whose drag pieces fill two rows.
 */
using Common.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using TouchGame.Game.Pieces;

namespace TouchGame.Game.Games
{
    internal class ColorMatch2Game : Game
    {
        public ColorMatch2Game() : base()
        {
            // Twenty-four levels, covering the three bands in GetLevel: 0-7, 8-15 and 16-23.
            LevelIds = GenerateLevelIds(24);  // Number of levels.
        }

        public override Guid Id => new Guid("5D9F7912-A3E9-48A2-927E-256D15333100");

        public override string Name => AppResources.Game_ColorMatch2;

        public override List<Guid> LevelIds { get; set; }

        public override string GameImageSource => "TouchGame.Game.Games.ColorsCategoryAssets.Colors2GameImage.png";

        public override string? GetLevelImageSource(Guid levelId)
        {
            return null;
        }

        public override Level? GetLevel(Guid levelId)
        {
            if (!LevelIds.Contains(levelId))
                return null;

            var levelIndex = LevelIds.IndexOf(levelId);

            var level = new Level(levelId, levelIndex);

            int targetCount, dragCount;
            // Bands as in ColorMatch1Game, plus a third band that restarts the targets at 3 with
            // 20 drag pieces. Index 20 gives 7 targets and 20 drag pieces, so 13 match no question
            // piece.
            if (levelIndex < 8)
            {
                targetCount = levelIndex + 3;  // 3-10
                dragCount = levelIndex + 3;
            }
            else if (levelIndex < 16)
            {
                targetCount = levelIndex - 5;  // 3-10
                dragCount = 10;
            }
            else
            {
                targetCount = levelIndex - 13;  // 3-10
                dragCount = 20;
            }

            // Two colours per piece, so BuildLevelPieces creates Color2Piece instances.
            level.Pieces.AddRange(ColorMatch1Game.BuildLevelPieces(targetCount, dragCount, 2));

            return level;
        }
    }
}
