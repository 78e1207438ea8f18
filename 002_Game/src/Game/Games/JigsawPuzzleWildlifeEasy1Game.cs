/*
 * Builds twelve wildlife jigsaw levels, each a 2 by 2 puzzle of one picture from
 * JigsawPuzzleWildlife1Game's shared list, with the last builder argument set to true. A level's
 * position in LevelIds is its picture index, both for the preview image and for the pieces.
 */
using System;
using System.Collections.Generic;

namespace TouchGame.Game.Games
{
    class JigsawPuzzleWildlifeEasy1Game : Game
    {
        #region Constructors

        public JigsawPuzzleWildlifeEasy1Game()
        {
            LevelIds = GenerateLevelIds(12);
        }

        #endregion

        #region Properties

        public override Guid Id => new Guid("0EB44E9C-FDA8-45B5-ACB0-3B7A7FF3B000");

        public override string Name => AppResources.Game_JigsawPuzzleWildlifeEasy1;

        public override List<Guid> LevelIds { get; set; }

        public override string GameImageSource => "TouchGame.Game.Games.JigsawPuzzleAssets.Wildlife.WildlifeEasy2x2.jpg";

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

            // Example: the third generated id gives index 2, so the four pieces come from
            // WildlifePictures[2]. Unknown ids have already returned null above.
            var levelIndex = LevelIds.IndexOf(levelId);

            var level = new Level(levelId, levelIndex);
            level.Pieces.AddRange(JigsawPuzzleWildlife1Game.BuildLevelPieces(JigsawPuzzleWildlife1Game.WildlifePictures[levelIndex], 2, 2, true));

            return level;
        }

        #endregion
    }
}
