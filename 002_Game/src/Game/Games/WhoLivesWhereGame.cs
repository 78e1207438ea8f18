/*
 * Defines a picture-pairing game with ten levels built from one table of ten image pairs.
 * Construction first calls Shuffle on the table and then creates ten level ids. Each GetLevel call
 * forwards the requested id, LevelIds and that same table to Opposites1Game.BuildLevel. The id,
 * name and cover image are fixed per class, and level building lives entirely in Opposites1Game.
 */
using Common.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TouchGame.Game.Games
{
    internal class WhoLivesWhereGame : Game
    {
        /// <summary>
        /// Holds ten pairs of neighbouring numbered images: 1 with 2, 3 with 4, and so on up to 19
        /// with 20. The pairing is fixed here; only the order of the pairs can change. Because this
        /// is an instance field, every new game object starts again from this listed order before
        /// its own Shuffle.
        /// </summary>
        private List<Opposites1Game.PairInfo> _pairInfos = new List<Opposites1Game.PairInfo>
        {
            new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.WhoLivesWhere.1.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.WhoLivesWhere.2.jpg" },
            new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.WhoLivesWhere.3.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.WhoLivesWhere.4.jpg" },
            new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.WhoLivesWhere.5.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.WhoLivesWhere.6.jpg" },
            new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.WhoLivesWhere.7.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.WhoLivesWhere.8.jpg" },
            new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.WhoLivesWhere.9.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.WhoLivesWhere.10.jpg" },
            new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.WhoLivesWhere.11.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.WhoLivesWhere.12.jpg" },
            new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.WhoLivesWhere.13.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.WhoLivesWhere.14.jpg" },
            new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.WhoLivesWhere.15.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.WhoLivesWhere.16.jpg" },
            new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.WhoLivesWhere.17.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.WhoLivesWhere.18.jpg" },
            new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.WhoLivesWhere.19.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.WhoLivesWhere.20.jpg" },
        };

        public WhoLivesWhereGame()
        {
            // Shuffle must run before any GetLevel call, because BuildLevel reads this list in
            // whatever order it is left.
            _pairInfos.Shuffle();
            LevelIds = GenerateLevelIds(10);
        }

        /// <summary>
        /// A new Guid with the same text is built on every read, so all reads compare equal.
        /// </summary>
        public override Guid Id => new Guid("0DD67C14-FFAA-4B9A-8DE1-7578708A4300");

        public override string Name => AppResources.Game_WhoLivesWhere;

        public override List<Guid> LevelIds { get; set; }

        public override string GameImageSource => "TouchGame.Game.Games.ConnectImagesAssets.WhoLivesWhere.png";

        /// <summary>
        /// Returns null for any id, since this game has no per-level image.
        /// </summary>
        public override string GetLevelImageSource(Guid levelId)
        {
            return null;
        }

        public override Level GetLevel(Guid levelId)
        {
            // All level construction and id validation are delegated to BuildLevel.
            return Opposites1Game.BuildLevel(levelId, LevelIds, _pairInfos);
        }
    }
}
