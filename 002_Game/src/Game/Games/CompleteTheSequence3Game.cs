/*
 * Third sequence game: patterns repeat ABB over nine positions, built by
 * CompleteTheSequence1Game.BuildLevelPieces. Each row therefore has nine pieces instead of eight.
 */
using Common;
using Common.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using TouchGame.Game.Pieces;

namespace TouchGame.Game.Games
{
    internal class CompleteTheSequence3Game : Game
    {
        /// <summary>
        /// ABB repeated three times. "ABBABBAbb" needs the same B image twice in one row, which the
        /// duplicated drag pieces allow.
        /// </summary>
        private List<string> _patterns = new List<string>
        {
            "ABBABBABb",
            "ABBABBAbb",
            "ABBABBaBB",
            "ABBABbABB",
            "ABBAbBABB",
            "ABBaBBABB",
            "ABbABBABB",
            "aBBABBABB",
            "abBABBABB",
            "AbBABBAbB",
            "ABbABBaBB",
            "ABBaBbABB",
            "AbBABBaBB",
            "ABbABBAbB",
        };

        public CompleteTheSequence3Game() : base()
        {
            // One level per pattern.
            LevelIds = GenerateLevelIds(_patterns.Count);  // Number of levels.
        }

        public override Guid Id => new Guid("5FD27E4D-BA30-46F8-9336-AAE02B80F300");

        public override string Name => AppResources.Game_CompleteTheSequence3;

        public override List<Guid> LevelIds { get; set; }

        public override string GameImageSource => "TouchGame.Game.Games.CompleteTheSequenceAssets.CompleteTheSequence3Game.png";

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
