/*
 * Builds the fourteen levels of a time-matching game from TimeMatch1Game's piece builders, always
 * with the AllFiveMinuteTimes list and false as the last argument. The level's index in LevelIds
 * picks the builder. The first eight levels use BuildLevelPieces in two bands of four, and the
 * last six use BuildLevelPiecesRandom.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TouchGame.Game.Games
{
    internal class TimeMatch2Game : Game
    {
        public TimeMatch2Game()
        {
            LevelIds = GenerateLevelIds(14);
        }

        public override Guid Id => new Guid("50AD2BD0-B2CC-4DF5-8232-3C638517AF00");

        public override string Name => AppResources.Game_TimeMatchMinutes1;

        public override List<Guid> LevelIds { get; set; }

        public override string GameImageSource => "TouchGame.Game.Games.TimeMatchAssets.TimeMatch2GameImage.png";

        public override string GetLevelImageSource(Guid levelId)
        {
            return null;
        }

        public override Level GetLevel(Guid levelId)
        {
            if (!LevelIds.Contains(levelId)) { return null; }

            var levelNumber = LevelIds.IndexOf(levelId);
            var level = new Level(levelId, levelNumber);

            // Levels 0 to 3 pass 3 to 6 with 0. Levels 4 to 7 subtract 4, so level 4 gives 3 and
            // level 7 gives 6, and they pass 6 instead of 0.
            if (levelNumber < 4)
            {
                level.Pieces.AddRange(TimeMatch1Game.BuildLevelPieces(levelNumber + 3, 0, TimeMatch1Game.AllFiveMinuteTimes, false));
            }
            else if (levelNumber < 8)
            {
                level.Pieces.AddRange(TimeMatch1Game.BuildLevelPieces(levelNumber + 3 - 4, 6, TimeMatch1Game.AllFiveMinuteTimes, false));
            }
            else
            {
                // Level 8 gives 3, 9 gives 4 and 10 gives 5. From level 11 on, Math.Min holds the
                // value at 6.
                level.Pieces.AddRange(TimeMatch1Game.BuildLevelPiecesRandom(Math.Min(6, levelNumber + 3 - 8), TimeMatch1Game.AllFiveMinuteTimes, false));
            }

            return level;
        }
    }
}
