/*
 * Shows a 0–5 star rating as one image picked by the Stars value. Setting Stars redraws only when
 * the value changes. Each redraw adds a new image to the grid and then trims the oldest child.
 */
using Microsoft.Maui.ApplicationModel;
using TouchGame.Utils;

namespace TouchGame.UI.Common.Controls;

public partial class StarsControl : ContentView
{
    /// <summary>
    /// Starts at -1, outside every valid rating, so the first assignment of any real value,
    /// including 0, triggers a redraw.
    /// </summary>
    int __stars = -1;

    public StarsControl()
    {
        this.InitializeComponent();
    }

    public int Stars
    {
        get
        {
            return this.__stars;
        }
        set
        {
            if (this.__stars != value)
            {
                this.__stars = value;
                this.UpdateStars();
            }
        }
    }

    void UpdateStars()
    {
        var image = new Image();
        // Values 1 to 5 pick the matching image. Any other value, such as 0 or a negative number,
        // shows the zero-star image.
        if (this.Stars == 1)
        {
            image.Source = ImageSourceHelper.GetImageSource("TouchGame.Assets.Images.stars-1.png");
        }
        else if (this.Stars == 2)
        {
            image.Source = ImageSourceHelper.GetImageSource("TouchGame.Assets.Images.stars-2.png");
        }
        else if (this.Stars == 3)
        {
            image.Source = ImageSourceHelper.GetImageSource("TouchGame.Assets.Images.stars-3.png");
        }
        else if (this.Stars == 4)
        {
            image.Source = ImageSourceHelper.GetImageSource("TouchGame.Assets.Images.stars-4.png");
        }
        else if (this.Stars == 5)
        {
            image.Source = ImageSourceHelper.GetImageSource("TouchGame.Assets.Images.stars-5.png");
        }
        else
        {
            image.Source = ImageSourceHelper.GetImageSource("TouchGame.Assets.Images.stars-0.png");
        }

        // The new image is added before the old one is removed, so the grid is never empty between
        // images.
        this._grid.Children.Add(image);
        // Once an add brings the count to three, the first child is dropped. Starting from an
        // empty grid, it then holds the two most recent images.
        if (this._grid.Children.Count == 3)
        {
            this._grid.Children.RemoveAt(0);
        }
    }
}
