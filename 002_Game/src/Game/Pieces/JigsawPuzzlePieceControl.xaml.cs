/*
 * Displays one jigsaw piece as an image framed by four edge borders. Setting ImageSource loads the
 * image, or clears it when the value is null, empty or whitespace. Each of the four edge flags
 * shows or hides its matching border through opacity. Every setter returns early when the value is
 * unchanged, so repeated assignments cause no reload or redraw. UpdateBorder rewrites all four
 * opacities from the current flags, so the flags can be set in any order.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using TouchGame.Utils;

namespace TouchGame.Game.Pieces
{
    public sealed partial class JigsawPuzzlePieceControl : PieceControl
    {
        private string __imageSource;
        private bool __leftEdge;
        private bool __topEdge;
        private bool __rightEdge;
        private bool __bottomEdge;

        public JigsawPuzzlePieceControl()
        {
            this.InitializeComponent();

            // The backing field starts as null, so assigning an empty string counts as a change
            // and runs the setter. That clears _image.Source, and afterwards the getter returns an
            // empty string rather than null.
            this.ImageSource = string.Empty;

            this.BackgroundColor = Colors.White;
        }

        public string ImageSource
        {
            get { return __imageSource; }
            set
            {
                if (__imageSource != value)
                {
                    __imageSource = value;

                    // Whitespace-only values are treated like empty ones. For example, "  " is
                    // stored in the field but shows no image.
                    if (!string.IsNullOrWhiteSpace(__imageSource))
                    {
                        _image.Source = ImageSourceHelper.GetImageSource(__imageSource);
                    }
                    else
                    {
                        _image.Source = null;
                    }
                }
            }
        }

        public bool LeftEdge
        {
            get { return __leftEdge; }
            set
            {
                if (__leftEdge != value)
                {
                    __leftEdge = value;

                    UpdateBorder();
                }
            }
        }

        public bool TopEdge
        {
            get { return __topEdge; }
            set
            {
                if (__topEdge != value)
                {
                    __topEdge = value;

                    UpdateBorder();
                }
            }
        }

        public bool RightEdge
        {
            get { return __rightEdge; }
            set
            {
                if (__rightEdge != value)
                {
                    __rightEdge = value;

                    UpdateBorder();
                }
            }
        }

        public bool BottomEdge
        {
            get { return __bottomEdge; }
            set
            {
                if (__bottomEdge != value)
                {
                    __bottomEdge = value;

                    UpdateBorder();
                }
            }
        }

        private void UpdateBorder()
        {
            // A true flag shows its border fully at 1.0 and a false flag makes it transparent at
            // 0.0. All four borders are reapplied on any single change.
            _topBorderViewBox.Opacity = TopEdge ? 1.0 : 0.0;
            _bottomBorderViewBox.Opacity = BottomEdge ? 1.0 : 0.0;
            _leftBorderViewBox.Opacity = LeftEdge ? 1.0 : 0.0;
            _rightBorderViewBox.Opacity = RightEdge ? 1.0 : 0.0;
        }
    }
}
