/*
 * Builds twelve wildlife jigsaw levels of 5 by 5 pieces, each from the picture at the level's
 * index in JigsawPuzzleWildlife1Game.WildlifePictures. It uses the same grid as
 * JigsawPuzzleWildlife4Game but passes true instead of false as the last builder argument.
 */
using System;
using System.Collections.Generic;

namespace TouchGame.Game.Games
{
    class JigsawPuzzleWildlifeEasy4Game : Game
    {
        #region Constructors

        public JigsawPuzzleWildlifeEasy4Game()
        {
            LevelIds = GenerateLevelIds(12);
        }

        #endregion

        #region Properties

        public override Guid Id => new Guid("148CD568-FA98-4D36-ADAB-E9C60B2D2400");

        public override string Name => AppResources.Game_JigsawPuzzleWildlifeEasy4;

        public override List<Guid> LevelIds { get; set; }

        public override string GameImageSource => "TouchGame.Game.Games.JigsawPuzzleAssets.Wildlife.WildlifeEasy5x5.jpg";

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

            var levelIndex = LevelIds.IndexOf(levelId);

            var level = new Level(levelId, levelIndex);
            // Twenty-five pieces per level. The final true is the only argument that differs from
            // JigsawPuzzleWildlife4Game's call.
            level.Pieces.AddRange(JigsawPuzzleWildlife1Game.BuildLevelPieces(JigsawPuzzleWildlife1Game.WildlifePictures[levelIndex], 5, 5, true));

            return level;
        }

        #endregion
    }
}
