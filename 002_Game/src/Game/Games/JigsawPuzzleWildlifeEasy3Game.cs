/*
 * Builds twelve wildlife jigsaw levels of 4 by 4 pieces, each cut from the picture at the same
 * index in JigsawPuzzleWildlife1Game.WildlifePictures, with true as the last builder argument.
 * Because the position in LevelIds is the picture index, reordering either list changes which
 * picture a level uses.
 */
using System;
using System.Collections.Generic;

namespace TouchGame.Game.Games
{
    class JigsawPuzzleWildlifeEasy3Game : Game
    {
        #region Constructors

        public JigsawPuzzleWildlifeEasy3Game()
        {
            LevelIds = GenerateLevelIds(12);
        }

        #endregion

        #region Properties

        public override Guid Id => new Guid("052DCAFF-724D-4B99-9040-DF4453A77400");

        public override string Name => AppResources.Game_JigsawPuzzleWildlifeEasy3;

        public override List<Guid> LevelIds { get; set; }

        public override string GameImageSource => "TouchGame.Game.Games.JigsawPuzzleAssets.Wildlife.WildlifeEasy4x4.jpg";

        #endregion

        #region Implementation

        public override string GetLevelImageSource(Guid levelId)
        {
            return JigsawPuzzleWildlife1Game.WildlifePictures[LevelIds.IndexOf(levelId)].ImageSource;
        }

        public override Level GetLevel(Guid levelId)
        {
            if (!LevelIds.Contains(levelId))
            {
                return null;
            }

            // The index found here is used both as the level number and as the picture index, so
            // level 0 always shows WildlifePictures[0].
            var levelIndex = LevelIds.IndexOf(levelId);

            var level = new Level(levelId, levelIndex);
            level.Pieces.AddRange(JigsawPuzzleWildlife1Game.BuildLevelPieces(JigsawPuzzleWildlife1Game.WildlifePictures[levelIndex], 4, 4, true));

            return level;
        }

        #endregion
    }
}
