/*
 * Builds fourteen time-matching levels from TimeMatch1Game's piece builders, always with the
 * AllFiveMinuteTimes list and true as the last argument. The level's index in LevelIds selects one
 * of three bands.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TouchGame.Game.Games
{
    internal class TimeMatch5Game : Game
    {
        public TimeMatch5Game()
        {
            LevelIds = GenerateLevelIds(14);
        }

        public override Guid Id => new Guid("902CEA89-4398-4167-81AA-A6FD7AF41800");

        public override string Name => AppResources.Game_TimeMatchMinutes2;

        public override List<Guid> LevelIds { get; set; }

        public override string GameImageSource => "TouchGame.Game.Games.TimeMatchAssets.TimeMatch5GameImage.png";

        public override string GetLevelImageSource(Guid levelId)
        {
            return null;
        }

        public override Level GetLevel(Guid levelId)
        {
            // Contains rejects unknown ids with null before IndexOf, so levelNumber is never -1.
            if (!LevelIds.Contains(levelId)) { return null; }

            var levelNumber = LevelIds.IndexOf(levelId);
            var level = new Level(levelId, levelNumber);

            // Band one, levels 0 to 3: the first argument runs from 3 to 6, and the second
            // argument is 0.
            if (levelNumber < 4)
            {
                level.Pieces.AddRange(TimeMatch1Game.BuildLevelPieces(levelNumber + 3, 0, TimeMatch1Game.AllFiveMinuteTimes, true));
            }
            else if (levelNumber < 8)
            {
                // Band two, levels 4 to 7: the same 3 to 6 run, for example level 5 gives 4, with
                // a second argument of 6.
                level.Pieces.AddRange(TimeMatch1Game.BuildLevelPieces(levelNumber + 3 - 4, 6, TimeMatch1Game.AllFiveMinuteTimes, true));
            }
            else
            {
                // Band three: level 8 gives 3, level 9 gives 4, and Math.Min keeps levels 11 to 13
                // at 6.
                level.Pieces.AddRange(TimeMatch1Game.BuildLevelPiecesRandom(Math.Min(6, levelNumber + 3 - 8), TimeMatch1Game.AllFiveMinuteTimes, true));
            }

            return level;
        }
    }
}
