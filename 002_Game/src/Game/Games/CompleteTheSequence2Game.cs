/*
 * Second sequence game: its patterns repeat pairs of letters, and it builds boards with
 * CompleteTheSequence1Game.BuildLevelPieces. GetLevel maps the level index straight to a pattern.
 */
using Common;
using Common.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using TouchGame.Game.Pieces;

namespace TouchGame.Game.Games
{
    internal class CompleteTheSequence2Game : Game
    {
        /// <summary>
        /// AABB repeated. Some patterns leave two gaps for the same image in one row, as "AABBAAbb"
        /// does for B; the duplicated drag pieces supply the second copy.
        /// </summary>
        private List<string> _patterns = new List<string>
        {
            "AABBAABb",
            "AABBAAbb",
            "AABBAaBB",
            "AABBaABB",
            "AABbAABB",
            "AAbBAABB",
            "aABBAABB",
            "aaBBAABB",
            "aABBAABb",
            "AaBBAAbB",
            "AAbBAaBB",
            "AABbaABB",
            "AaBBaABB",
            "AABbAAbB",
        };

        public CompleteTheSequence2Game() : base()
        {
            // One level per pattern.
            LevelIds = GenerateLevelIds(_patterns.Count);  // Number of levels.
        }

        public override Guid Id => new Guid("AE68712D-864C-4AEE-BC7D-8FF0C473A700");

        public override string Name => AppResources.Game_CompleteTheSequence2;

        public override List<Guid> LevelIds { get; set; }

        public override string GameImageSource => "TouchGame.Game.Games.CompleteTheSequenceAssets.CompleteTheSequence2Game.png";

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

            // The level index selects the pattern, so LevelIds and _patterns must stay the same
            // length.
            level.Pieces.AddRange(CompleteTheSequence1Game.BuildLevelPieces(_patterns[levelIndex]));

            return level;
        }
    }
}
