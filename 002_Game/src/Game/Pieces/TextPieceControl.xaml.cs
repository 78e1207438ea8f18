/*
 * Control behind TextPiece. It pushes text and text colour to its label only when they change, and
 * rescales the text grid to fit the outer grid whenever either grid's size changes.
 */
using System;
using Microsoft.Maui.Graphics;

namespace TouchGame.Game.Pieces
{
    public sealed partial class TextPieceControl : PieceControl
    {
        private string __text;
        private Color __textColor;

        public TextPieceControl()
        {
            InitializeComponent();

            // The backing fields start null, so these assignments differ from them and do reach
            // the label.
            Text = String.Empty;
            TextColor = Colors.Black;

            BackgroundColor = Colors.White;
        }

        public string Text
        {
            get => __text;
            set
            {
                if (__text != value)
                {
                    __text = value;
                    this._textTextBlock.Text = Text;
                }
            }
        }

        public Color TextColor
        {
            get => __textColor;
            set
            {
                if (__textColor != value)
                {
                    __textColor = value;
                    this._textTextBlock.TextColor = TextColor;
                }
            }
        }


        /// <summary>
        /// Both size handlers recompute the scale, because the ratio depends on both grids.
        /// </summary>
        private void _grid_SizeChanged(object sender, EventArgs e)
        {
            UpdateTextScale();
        }

        private void _textGrid_SizeChanged(object sender, EventArgs e)
        {
            UpdateTextScale();

        }

        /// <summary>
        /// Scales the text to the smaller of the two ratios so it fits both ways. For a 100x50 grid
        /// and 200x40 text, the ratios are 0.5 and 1.25, giving a scale of 0.5. An unmeasured text
        /// grid returns early to avoid dividing by zero.
        /// </summary>
        private void UpdateTextScale()
        {
            if (this._textGrid.Width <= 0 || this._textGrid.Height <= 0)
                return;
            var widthRatio = this._grid.Width / this._textGrid.Width;
            var heightRatio = this._grid.Height / this._textGrid.Height;
            this._textGrid.Scale = Math.Min(widthRatio, heightRatio);
        }
    }
}
