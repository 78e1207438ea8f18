/*
 * Builds fourteen levels, each filled by TimeMatch1Game.BuildLevelPiecesRandom from the
 * AllOneHour24HourTimes list with true as the last argument. The level's index in LevelIds sets
 * the first argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TouchGame.Game.Games
{
    internal class TimeMatch7Game : Game
    {
        public TimeMatch7Game()
        {
            LevelIds = GenerateLevelIds(14);
        }

        public override Guid Id => new Guid("5B884AAB-62BC-4AB8-862A-62DA86360D00");

        public override string Name => AppResources.Game_TimeMatch24Hours;

        public override List<Guid> LevelIds { get; set; }

        public override string GameImageSource => "TouchGame.Game.Games.TimeMatchAssets.TimeMatch7GameImage.png";

        /// <summary>
        /// No level has its own image, so this returns null for any id.
        /// </summary>
        public override string GetLevelImageSource(Guid levelId)
        {
            return null;
        }

        public override Level GetLevel(Guid levelId)
        {
            if (!LevelIds.Contains(levelId)) { return null; }

            var levelNumber = LevelIds.IndexOf(levelId);
            var level = new Level(levelId, levelNumber);

            // levelNumber + 3, capped by Math.Min: level 1 gives 4, and levels 3 through 13 give
            // 6.
            level.Pieces.AddRange(TimeMatch1Game.BuildLevelPiecesRandom(Math.Min(6, levelNumber + 3), TimeMatch1Game.AllOneHour24HourTimes, true));

            return level;
        }
    }
}
