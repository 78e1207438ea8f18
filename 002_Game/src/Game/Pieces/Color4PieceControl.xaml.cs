/*
 * Displays a game piece as four colored boxes that start out white. Each color property keeps its
 * own field and pushes a new value to the background of the matching box view. The box views come
 * from the markup loaded by InitializeComponent, so the constructor must load it before any color
 * is assigned.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Graphics.Converters;

namespace TouchGame.Game.Pieces
{
    public sealed partial class Color4PieceControl : PieceControl
    {
        private Color __color1;
        private Color __color2;
        private Color __color3;
        private Color __color4;

        public Color4PieceControl()
        {
            InitializeComponent();

            // The color fields start out null, so each of these assignments differs from the
            // stored value and paints its box white.
            Color1 = Colors.White;
            Color2 = Colors.White;
            Color3 = Colors.White;
            Color4 = Colors.White;
        }

        public Color Color1
        {
            get => __color1;
            set
            {
                // An unchanged value is skipped, so the box view's background is written only when
                // the color actually changes.
                if (__color1 != value)
                {
                    __color1 = value;
                    _colorBoxView1.BackgroundColor = Color1;
                }
            }
        }
        public Color Color2
        {
            get => __color2;
            set
            {
                if (__color2 != value)
                {
                    __color2 = value;
                    _colorBoxView2.BackgroundColor = Color2;
                }
            }
        }
        public Color Color3
        {
            get => __color3;
            set
            {
                if (__color3 != value)
                {
                    __color3 = value;
                    _colorBoxView3.BackgroundColor = Color3;
                }
            }
        }
        public Color Color4
        {
            get => __color4;
            set
            {
                if (__color4 != value)
                {
                    __color4 = value;
                    _colorBoxView4.BackgroundColor = Color4;
                }
            }
        }
    }
}
