/*
 * Turns each of its twelve levels into a 5 by 5 jigsaw of one picture from the list held by
 * JigsawPuzzleWildlife1Game, passing false as the last builder argument. A level's position in
 * LevelIds selects the picture, so the preview lookup and GetLevel both depend on that order.
 */
using System;
using System.Collections.Generic;

namespace TouchGame.Game.Games
{
    class JigsawPuzzleWildlife4Game : Game
    {
        #region Constructors

        public JigsawPuzzleWildlife4Game()
        {
            LevelIds = GenerateLevelIds(12);
        }

        #endregion

        #region Properties

        public override Guid Id => new Guid("4575894B-0975-4FBE-B997-D7CE5CE58C00");

        public override string Name => AppResources.Game_JigsawPuzzleWildlife4;

        public override List<Guid> LevelIds { get; set; }

        public override string GameImageSource => "TouchGame.Game.Games.JigsawPuzzleAssets.Wildlife.Wildlife5x5.jpg";

        #endregion

        #region Implementation

        public override string GetLevelImageSource(Guid levelId)
        {
            // There is no membership check here, so an id not in LevelIds yields IndexOf -1 before
            // the picture lookup.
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
            // Example: the fourth generated id gives index 3, so the 25 pieces are cut from
            // WildlifePictures[3].
            level.Pieces.AddRange(JigsawPuzzleWildlife1Game.BuildLevelPieces(JigsawPuzzleWildlife1Game.WildlifePictures[levelIndex], 5, 5, false));

            return level;
        }

        #endregion
    }
}
