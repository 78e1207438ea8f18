/*
 * Builds fourteen time-matching levels from TimeMatch1Game's piece builders, always with the
 * AllOneHour12HourTimes list and true as the last argument. Levels 0 to 7 use BuildLevelPieces in
 * two bands of four. Levels 8 to 13 use BuildLevelPiecesRandom.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TouchGame.Game.Games
{
    internal class TimeMatch4Game : Game
    {
        public TimeMatch4Game()
        {
            LevelIds = GenerateLevelIds(14);
        }

        public override Guid Id => new Guid("3384A534-C6B7-4856-9B97-60D9F361C800");

        public override string Name => AppResources.Game_TimeMatchHours2;

        public override List<Guid> LevelIds { get; set; }

        public override string GameImageSource => "TouchGame.Game.Games.TimeMatchAssets.TimeMatch4GameImage.png";

        /// <summary>
        /// There is no per-level image, so every id returns null.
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

            // Levels 0 to 3 pass levelNumber + 3 (3 to 6) with 0.
            if (levelNumber < 4)
            {
                level.Pieces.AddRange(TimeMatch1Game.BuildLevelPieces(levelNumber + 3, 0, TimeMatch1Game.AllOneHour12HourTimes, true));
            }
            else if (levelNumber < 8)
            {
                // Levels 4 to 7 restart the count: level 4 gives 3 and level 7 gives 6, now with 6
                // as the second argument.
                level.Pieces.AddRange(TimeMatch1Game.BuildLevelPieces(levelNumber + 3 - 4, 6, TimeMatch1Game.AllOneHour12HourTimes, true));
            }
            else
            {
                // levelNumber - 5 with a cap of 6: level 8 gives 3, 10 gives 5, and 11 to 13 all
                // give 6.
                level.Pieces.AddRange(TimeMatch1Game.BuildLevelPiecesRandom(Math.Min(6, levelNumber + 3 - 8), TimeMatch1Game.AllOneHour12HourTimes, true));
            }

            return level;
        }
    }
}
