/*
 * Caches MAUI image sources built from embedded resources, keyed by resource name, so each name is
 * turned into an ImageSource at most once. Preload fills the shared static cache with the game's
 * fixed set of button, lock, owl and star images, and later GetImageSource calls with those names
 * return the cached objects.
 */
using System.Collections.Generic;
using Microsoft.Maui.Controls;

namespace TouchGame.Utils
{
    public class ImageSourceHelper
    {
        /// <summary>
        /// Static and never cleared, so entries stay for the life of the process.
        /// </summary>
        private static Dictionary<string, ImageSource> _imageCache = new Dictionary<string, ImageSource>();

        public static void Preload()
        {
            GetImageSource("TouchGame.Assets.Images.button-back.png");
            GetImageSource("TouchGame.Assets.Images.button-menu.png");
            GetImageSource("TouchGame.Assets.Images.button-next.png");
            GetImageSource("TouchGame.Assets.Images.button-retry.png");
            GetImageSource("TouchGame.Assets.Images.lock.png");
            GetImageSource("TouchGame.Assets.Images.Owl.png");
            GetImageSource("TouchGame.Assets.Images.stars-0.png");
            GetImageSource("TouchGame.Assets.Images.stars-1.png");
            GetImageSource("TouchGame.Assets.Images.stars-2.png");
            GetImageSource("TouchGame.Assets.Images.stars-3.png");
            GetImageSource("TouchGame.Assets.Images.stars-4.png");
            GetImageSource("TouchGame.Assets.Images.stars-5.png");
        }

        public static ImageSource GetImageSource(string resourceName)
        {
            ImageSource imageSource;
            // On a hit the same ImageSource instance is returned again; only a miss creates and
            // stores a new one.
            if (!_imageCache.TryGetValue(resourceName, out imageSource))
            {
                imageSource = ImageSource.FromResource(resourceName);
                _imageCache.Add(resourceName, imageSource);
            }
            return imageSource;
        }
    }
}
