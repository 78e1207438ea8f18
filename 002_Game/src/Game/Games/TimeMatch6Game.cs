/*
 * Builds fourteen levels, each filled by TimeMatch1Game.BuildLevelPiecesRandom from the
 * AllFiveMinute12HourTimes list with true as the last argument. The level's index in LevelIds sets
 * the first argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TouchGame.Game.Games
{
    internal class TimeMatch6Game : Game
    {
        public TimeMatch6Game()
        {
            LevelIds = GenerateLevelIds(14);
        }

        public override Guid Id => new Guid("493E8F5F-A0A6-4C29-B810-73717CDDB900");

        public override string Name => AppResources.Game_TimeMatchHoursAndMinutes2;

        public override List<Guid> LevelIds { get; set; }

        public override string GameImageSource => "TouchGame.Game.Games.TimeMatchAssets.TimeMatch6GameImage.png";

        public override string GetLevelImageSource(Guid levelId)
        {
            return null;
        }

        public override Level GetLevel(Guid levelId)
        {
            // Ids outside LevelIds return null rather than throwing.
            if (!LevelIds.Contains(levelId)) { return null; }

            var levelNumber = LevelIds.IndexOf(levelId);
            var level = new Level(levelId, levelNumber);

            // Level 0 gives 3, level 2 gives 5, and Math.Min holds every level from 3 to 13 at 6.
            level.Pieces.AddRange(TimeMatch1Game.BuildLevelPiecesRandom(Math.Min(6, levelNumber + 3), TimeMatch1Game.AllFiveMinute12HourTimes, true));

            return level;
        }
    }
}
