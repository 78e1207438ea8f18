/*
 * Exposes a shape piece whose type, colour and background colour are stored only on its
 * ShapePieceControl. Each property casts PieceControl and forwards to it, so the casts hold only
 * while PieceControl is still the control set in the constructor. Clone copies the base state
 * through CloneToPiece and then copies the three shape values; their setters on the new control
 * redraw it.
 */
namespace TouchGame.Game.Pieces
{
    public class ShapePiece : Piece
    {
        public ShapeTypes ShapeType
        {
            get => ((ShapePieceControl)PieceControl).ShapeType;
            set => ((ShapePieceControl)PieceControl).ShapeType = value;
        }

        public ShapeColors ShapeColor
        {
            get => ((ShapePieceControl)PieceControl).ShapeColor;
            set => ((ShapePieceControl)PieceControl).ShapeColor = value;
        }

        public ShapeColors ShapeBackgroundColor
        {
            get => ((ShapePieceControl)PieceControl).ShapeBackgroundColor;
            set => ((ShapePieceControl)PieceControl).ShapeBackgroundColor = value;
        }

        public ShapePiece()
        {
            PieceControl = new ShapePieceControl();
        }

        public override Piece Clone()
        {
            var clone = new ShapePiece();
            CloneToPiece(clone);
            clone.ShapeType = ShapeType;
            clone.ShapeColor = ShapeColor;
            clone.ShapeBackgroundColor = ShapeBackgroundColor;
            return clone;
        }

        public enum ShapeColors
        {
            White,
            Gray,
            Brown,
            DarkBlue,
            LightBlue,
            Yellow,
            DarkGreen,
            LightGreen,
            Orange,
            Pink,
            Purple,
            Red,
            Transparent,
        }

        public enum ShapeTypes
        {
            Circle,
            Square,
            Rectangle,
            Triangle,
            Star,
            Pentagon,
            Oval,
            Cross,
            /// <summary>
            /// None is the starting type of a new ShapePieceControl.
            /// </summary>
            None,
        }
    }
}
