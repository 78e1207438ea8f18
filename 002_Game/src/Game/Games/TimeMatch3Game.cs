/*
 * Builds fourteen levels, each filled by TimeMatch1Game.BuildLevelPiecesRandom from the
 * AllFiveMinute12HourTimes list with false as the last argument. The level's index in LevelIds
 * sets the first argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TouchGame.Game.Games
{
    internal class TimeMatch3Game : Game
    {
        public TimeMatch3Game()
        {
            LevelIds = GenerateLevelIds(14);
        }

        public override Guid Id => new Guid("100A395E-F3C9-4CDE-B0E4-564994383000");

        public override string Name => AppResources.Game_TimeMatchHoursAndMinutes1;

        public override List<Guid> LevelIds { get; set; }

        public override string GameImageSource => "TouchGame.Game.Games.TimeMatchAssets.TimeMatch3GameImage.png";

        public override string GetLevelImageSource(Guid levelId)
        {
            return null;
        }

        public override Level GetLevel(Guid levelId)
        {
            // An id that is not in LevelIds yields null instead of a level.
            if (!LevelIds.Contains(levelId)) { return null; }

            var levelNumber = LevelIds.IndexOf(levelId);
            var level = new Level(levelId, levelNumber);

            // Math.Min caps the first argument at 6: level 0 gives 3, and every level from 3 to 13
            // gives 6.
            level.Pieces.AddRange(TimeMatch1Game.BuildLevelPiecesRandom(Math.Min(6, levelNumber + 3), TimeMatch1Game.AllFiveMinute12HourTimes, false));

            return level;
        }
    }
}
