/*
 * Builds twelve wildlife jigsaw levels, each a 3 by 3 puzzle cut from the picture at the level's
 * own position in JigsawPuzzleWildlife1Game.WildlifePictures, with the last builder argument true.
 * The order of LevelIds therefore decides which picture each level shows.
 */
using System;
using System.Collections.Generic;

namespace TouchGame.Game.Games
{
    class JigsawPuzzleWildlifeEasy2Game : Game
    {
        #region Constructors

        public JigsawPuzzleWildlifeEasy2Game()
        {
            LevelIds = GenerateLevelIds(12);
        }

        #endregion

        #region Properties

        public override Guid Id => new Guid("DC0D506C-EC3D-47ED-BA61-104F853D3800");

        public override string Name => AppResources.Game_JigsawPuzzleWildlifeEasy2;

        public override List<Guid> LevelIds { get; set; }

        public override string GameImageSource => "TouchGame.Game.Games.JigsawPuzzleAssets.Wildlife.WildlifeEasy3x3.jpg";

        #endregion

        #region Implementation

        public override string GetLevelImageSource(Guid levelId)
        {
            // An id missing from LevelIds gives IndexOf -1 here, because this lookup runs without
            // the Contains check that GetLevel performs.
            return JigsawPuzzleWildlife1Game.WildlifePictures[LevelIds.IndexOf(levelId)].ImageSource;
        }

        public override Level GetLevel(Guid levelId)
        {
            if (!LevelIds.Contains(levelId))
            {
                return null;
            }

            var levelIndex = LevelIds.IndexOf(levelId);

            var level = new Level(levelId, levelIndex);
            // Nine pieces, three rows by three columns, all cut from the picture whose index
            // matches the level index.
            level.Pieces.AddRange(JigsawPuzzleWildlife1Game.BuildLevelPieces(JigsawPuzzleWildlife1Game.WildlifePictures[levelIndex], 3, 3, true));

            return level;
        }

        #endregion
    }
}
