/*
 * Defines a picture-pairing game whose ten levels all draw on one table of ten image pairs. The
 * constructor calls Shuffle on that table once and only then generates the level ids, so the table
 * is in its final order before any level is requested. GetLevel hands the id, the id list and the
 * table to Opposites1Game.BuildLevel, which does all of the level building. This class supplies
 * only its own images, identity and name.
 */
using Common.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TouchGame.Game.Games
{
    internal class WhoDoesWhatGame : Game
    {
        /// <summary>
        /// Holds ten pairs, where pair k joins images 2k-1 and 2k: pair 1 is 1.jpg with 2.jpg, and
        /// pair 10 is 19.jpg with 20.jpg. This is an instance field initializer, so each game
        /// object gets its own list, and reordering it leaves other instances alone.
        /// </summary>
        private List<Opposites1Game.PairInfo> _pairInfos = new List<Opposites1Game.PairInfo>
        {
            new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.WhoDoesWhat.1.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.WhoDoesWhat.2.jpg" },
            new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.WhoDoesWhat.3.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.WhoDoesWhat.4.jpg" },
            new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.WhoDoesWhat.5.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.WhoDoesWhat.6.jpg" },
            new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.WhoDoesWhat.7.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.WhoDoesWhat.8.jpg" },
            new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.WhoDoesWhat.9.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.WhoDoesWhat.10.jpg" },
            new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.WhoDoesWhat.11.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.WhoDoesWhat.12.jpg" },
            new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.WhoDoesWhat.13.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.WhoDoesWhat.14.jpg" },
            new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.WhoDoesWhat.15.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.WhoDoesWhat.16.jpg" },
            new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.WhoDoesWhat.17.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.WhoDoesWhat.18.jpg" },
            new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.WhoDoesWhat.19.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.WhoDoesWhat.20.jpg" },
        };

        public WhoDoesWhatGame()
        {
            // Runs once per instance. Every later GetLevel call passes this same list, so whatever
            // order Shuffle leaves lasts for the object's lifetime.
            _pairInfos.Shuffle();
            LevelIds = GenerateLevelIds(10);
        }

        public override Guid Id => new Guid("F8C333D4-E25E-4A70-B7DB-1441E49EA097");

        public override string Name => AppResources.Game_WhoDoesWhat;

        public override List<Guid> LevelIds { get; set; }

        public override string GameImageSource => "TouchGame.Game.Games.ConnectImagesAssets.WhoDoesWhat.png";

        /// <summary>
        /// There are no per-level images, so the result is null for every id.
        /// </summary>
        public override string GetLevelImageSource(Guid levelId)
        {
            return null;
        }

        public override Level GetLevel(Guid levelId)
        {
            // No id check happens here; an unknown id is left for BuildLevel to handle.
            return Opposites1Game.BuildLevel(levelId, LevelIds, _pairInfos);
        }
    }
}
