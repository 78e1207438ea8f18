/*
 * Builds fourteen levels, each filled by TimeMatch1Game.BuildLevelPiecesRandom from the
 * AllFiveMinute24HourTimes list with true as the last argument. The level's index in LevelIds sets
 * the first argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TouchGame.Game.Games
{
    internal class TimeMatch8Game : Game
    {
        public TimeMatch8Game()
        {
            LevelIds = GenerateLevelIds(14);
        }

        public override Guid Id => new Guid("6B2F3404-0076-418C-BC5E-898609B97500");

        public override string Name => AppResources.Game_TimeMatch24HoursAndMinutes;

        public override List<Guid> LevelIds { get; set; }

        public override string GameImageSource => "TouchGame.Game.Games.TimeMatchAssets.TimeMatch8GameImage.png";

        public override string GetLevelImageSource(Guid levelId)
        {
            return null;
        }

        public override Level GetLevel(Guid levelId)
        {
            // Returns null for an id this game did not generate.
            if (!LevelIds.Contains(levelId)) { return null; }

            var levelNumber = LevelIds.IndexOf(levelId);
            var level = new Level(levelId, levelNumber);

            // levelNumber + 3 capped at 6: level 0 gives 3, and level 3 and every later level give
            // 6.
            level.Pieces.AddRange(TimeMatch1Game.BuildLevelPiecesRandom(Math.Min(6, levelNumber + 3), TimeMatch1Game.AllFiveMinute24HourTimes, true));

            return level;
        }
    }
}
