/*
 * Renders a shape piece. ShapeType and ShapeColor together choose an embedded PNG resource for the
 * image, and ShapeBackgroundColor fills the grid behind it. Each setter skips work when the value
 * is unchanged, then redraws only what that value affects. A new control starts as None and Gray
 * with no shape image loaded yet, because the field initializers bypass the setters.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System.Collections.Generic;
using TouchGame.Utils;

namespace TouchGame.Game.Pieces
{
    public sealed partial class ShapePieceControl : PieceControl
    {
        /// <summary>
        /// Maps all thirteen ShapeColors members to MAUI colours, so the indexer in
        /// UpdateBackground finds every defined value. A value cast from outside the enum would
        /// throw KeyNotFoundException.
        /// </summary>
        private static Dictionary<ShapePiece.ShapeColors, Color> ShapeColorsMapper = new Dictionary<ShapePiece.ShapeColors, Color>
        {
            { ShapePiece.ShapeColors.Brown, Colors.Brown },
            { ShapePiece.ShapeColors.White, Colors.White },
            { ShapePiece.ShapeColors.Gray, Colors.Gray },
            { ShapePiece.ShapeColors.DarkBlue, Colors.DarkBlue },
            { ShapePiece.ShapeColors.DarkGreen, Colors.DarkGreen },
            { ShapePiece.ShapeColors.LightBlue, Colors.LightBlue },
            { ShapePiece.ShapeColors.LightGreen, Colors.LightGreen },
            { ShapePiece.ShapeColors.Orange, Colors.Orange },
            { ShapePiece.ShapeColors.Pink, Colors.Pink },
            { ShapePiece.ShapeColors.Purple, Colors.Purple },
            { ShapePiece.ShapeColors.Red, Colors.Red },
            { ShapePiece.ShapeColors.Transparent, Colors.Transparent },
            { ShapePiece.ShapeColors.Yellow, Colors.Yellow },
        };

        private ShapePiece.ShapeTypes __shapeType = ShapePiece.ShapeTypes.None;
        private ShapePiece.ShapeColors __shapeColor = ShapePiece.ShapeColors.Gray;
        /// <summary>
        /// This field defaults to White, the enum's zero member. Assigning White therefore counts
        /// as no change and leaves the grid background untouched.
        /// </summary>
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
            // For example, Star and Red give "ShapeStarRed", so the resource path becomes
            // TouchGame.Game.Pieces.Assets.ShapeStarRed.png. The type None yields names such as
            // ShapeNoneGray.
            string name = "Shape" + ShapeType.ToString() + ShapeColor.ToString();

            _image.Source = ImageSourceHelper.GetImageSource(string.Format("TouchGame.Game.Pieces.Assets.{0}.png", name));
        }

        private void UpdateBackground()
        {
            _grid.BackgroundColor = ShapeColorsMapper[ShapeBackgroundColor];
        }
    }
}
