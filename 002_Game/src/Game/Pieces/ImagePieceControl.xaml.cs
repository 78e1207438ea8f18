/*
 * Shows an image with an optional border: a source string becomes the image element's source, and
 * ShowBorder toggles the border layout's visibility; each setter skips its work when the value is
 * unchanged.
 */
using Microsoft.Maui.Graphics;
using Rect = Microsoft.Maui.Graphics.Rect;

using TouchGame.Utils;

namespace TouchGame.Game.Pieces;

public sealed partial class ImagePieceControl : PieceControl
{
    string _imageSource;
    object _stretch;
    bool _showBorder;

    public ImagePieceControl()
    {
        // Must run first, because the setters below touch _image and _borderAbsoluteLayout, which
        // XAML loading creates.
        InitializeComponent();

        // The fields start as null and false, so these values differ from them, run both setters,
        // clear the image and show the border.
        ImageSource = string.Empty;
        Stretch = new();
        BackgroundColor = Colors.White;
        ShowBorder = true;
    }

    public string ImageSource
    {
        get => _imageSource;
        set
        {
            if (_imageSource != value)
            {
                _imageSource = value;

                // Null, empty or whitespace-only paths clear the image instead of going through
                // ImageSourceHelper.
                if (!string.IsNullOrWhiteSpace(_imageSource))
                {
                    _image.Source = ImageSourceHelper.GetImageSource(_imageSource);
                }
                else
                    _image.Source = null;
            }
        }
    }

    public object Stretch
    {
        get => _stretch;
        set
        {
            if (_stretch != value)
            {
                _stretch = value;
            }
        }
    }

    public bool ShowBorder
    {
        get => _showBorder;
        set
        {
            if (_showBorder != value)
            {
                _showBorder = value;

                _borderAbsoluteLayout.IsVisible = value;
            }
        }
    }

    private void _image_SizeChanged(object sender, EventArgs e)
    {
    }
}
