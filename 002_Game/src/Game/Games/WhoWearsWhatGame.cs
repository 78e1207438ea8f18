/*
 * Defines a picture-pairing game in which ten level ids share one table of ten image pairs. The
 * constructor calls Shuffle on the table once and then generates the ids. After that, GetLevel
 * simply passes the id, LevelIds and the table to Opposites1Game.BuildLevel. The class itself
 * holds no per-level state beyond these two lists, and it reuses Opposites1Game.PairInfo for its
 * entries.
 */
using Common.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TouchGame.Game.Games
{
    internal class WhoWearsWhatGame : Game
    {
        /// <summary>
        /// Ten PairInfo entries, with each odd-numbered image paired to the next even one: 1.jpg to
        /// 2.jpg, up to 19.jpg to 20.jpg. A fresh list is created for every instance, so two game
        /// objects never share one.
        /// </summary>
        private List<Opposites1Game.PairInfo> _pairInfos = new List<Opposites1Game.PairInfo>
        {
            new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.WhoWearsWhat.1.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.WhoWearsWhat.2.jpg" },
            new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.WhoWearsWhat.3.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.WhoWearsWhat.4.jpg" },
            new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.WhoWearsWhat.5.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.WhoWearsWhat.6.jpg" },
            new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.WhoWearsWhat.7.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.WhoWearsWhat.8.jpg" },
            new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.WhoWearsWhat.9.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.WhoWearsWhat.10.jpg" },
            new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.WhoWearsWhat.11.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.WhoWearsWhat.12.jpg" },
            new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.WhoWearsWhat.13.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.WhoWearsWhat.14.jpg" },
            new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.WhoWearsWhat.15.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.WhoWearsWhat.16.jpg" },
            new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.WhoWearsWhat.17.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.WhoWearsWhat.18.jpg" },
            new Opposites1Game.PairInfo { ImageSource1 = "TouchGame.Game.Games.ConnectImagesAssets.WhoWearsWhat.19.jpg", ImageSource2 = "TouchGame.Game.Games.ConnectImagesAssets.WhoWearsWhat.20.jpg" },
        };

        public WhoWearsWhatGame()
        {
            // Called once, in the constructor, on this instance's own list. Every level later
            // served by this object sees the order it leaves.
            _pairInfos.Shuffle();
            LevelIds = GenerateLevelIds(10);
        }

        /// <summary>
        /// The Guid is parsed from the same fixed text on each read, so the value never changes
        /// between calls.
        /// </summary>
        public override Guid Id => new Guid("4ACCE438-D46A-471B-821F-DE2194F35B00");

        public override string Name => AppResources.Game_WhoWearsWhat;

        public override List<Guid> LevelIds { get; set; }

        public override string GameImageSource => "TouchGame.Game.Games.ConnectImagesAssets.WhoWearsWhat.png";

        /// <summary>
        /// No per-level picture exists, so the result is null whatever the id.
        /// </summary>
        public override string GetLevelImageSource(Guid levelId)
        {
            return null;
        }

        public override Level GetLevel(Guid levelId)
        {
            // The id is not checked here; BuildLevel receives it together with LevelIds and
            // decides the outcome.
            return Opposites1Game.BuildLevel(levelId, LevelIds, _pairInfos);
        }
    }
}
