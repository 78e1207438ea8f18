using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System.Collections.Generic;
using TouchGame.Utils;

namespace TouchGame.Game.Pieces
{
    public sealed partial class ShapePieceControl : PieceControl
    {
        private static Dictionary<ShapePiece.ShapeColors, Color> ShapeColorsMapper = new Dictionary<ShapePiece.ShapeColors, Color>
        {
            { ShapePiece.ShapeColors.Brown, Color.FromRgb(165, 42, 42) },
            { ShapePiece.ShapeColors.White, Color.FromRgb(255, 255, 255) },
            { ShapePiece.ShapeColors.Gray, Color.FromRgb(128, 128, 128) },
            { ShapePiece.ShapeColors.DarkBlue, Color.FromRgb(0, 0, 139) },
            { ShapePiece.ShapeColors.DarkGreen, Color.FromRgb(0, 100, 0) },
            { ShapePiece.ShapeColors.LightBlue, Color.FromRgb(173, 216, 230) },
            { ShapePiece.ShapeColors.LightGreen, Color.FromRgb(144, 238, 144) },
            { ShapePiece.ShapeColors.Orange, Color.FromRgb(255, 165, 0) },
            { ShapePiece.ShapeColors.Pink, Color.FromRgb(255, 192, 203) },
            { ShapePiece.ShapeColors.Purple, Color.FromRgb(128, 0, 128) },
            { ShapePiece.ShapeColors.Red, Color.FromRgb(255, 0, 0) },
            { ShapePiece.ShapeColors.Transparent, Colors.Transparent },
            { ShapePiece.ShapeColors.Yellow, Color.FromRgb(255, 255, 0) },
        };

        private ShapePiece.ShapeTypes __shapeType = ShapePiece.ShapeTypes.None;
        private ShapePiece.ShapeColors __shapeColor = ShapePiece.ShapeColors.Gray;
        private ShapePiece.ShapeColors __shapeBackgroundColor;

        public ShapePieceControl()
        {
            this.InitializeComponent();

            this.BackgroundColor = Colors.White;
        }

        public ShapePiece.ShapeTypes ShapeType
        {
            get { return __shapeType; }
            set
            {
                if (__shapeType != value)
                {
                    __shapeType = value;

                    UpdateShape();
                }
            }
        }

        public ShapePiece.ShapeColors ShapeColor
        {
            get { return __shapeColor; }
            set
            {
                if (__shapeColor != value)
                {
                    __shapeColor = value;

                    UpdateShape();
                }
            }
        }

        public ShapePiece.ShapeColors ShapeBackgroundColor
        {
            get { return __shapeBackgroundColor; }
            set
            {
                if (__shapeBackgroundColor != value)
                {
                    __shapeBackgroundColor = value;

                    UpdateBackground();
                }
            }
        }

        private void UpdateShape()
        {
            string name = "Shape" + ShapeType.ToString() + ShapeColor.ToString();

            _image.Source = ImageSourceHelper.GetImageSource(string.Format("TouchGame.Game.Pieces.Assets.{0}.png", name));
        }

        private void UpdateBackground()
        {
            _grid.BackgroundColor = ShapeColorsMapper[ShapeBackgroundColor];
        }
    }
}
