/*
 * Defines a piece with six colors and no color fields of its own. Each color property reads and
 * writes the matching color on the Color6PieceControl that the constructor creates. Clone makes a
 * new piece with its own control, copies the base piece state, then copies the six colors.
 */
using Microsoft.Maui.Graphics;

namespace TouchGame.Game.Pieces
{
    public class Color6Piece : Piece
    {
        public Color Color1
        {
            // Every color accessor casts PieceControl, so replacing it with another control type
            // makes these accessors throw InvalidCastException.
            get => ((Color6PieceControl)PieceControl).Color1;
            set => ((Color6PieceControl)PieceControl).Color1 = value;
        }
        public Color Color2
        {
            get => ((Color6PieceControl)PieceControl).Color2;
            set => ((Color6PieceControl)PieceControl).Color2 = value;
        }
        public Color Color3
        {
            get => ((Color6PieceControl)PieceControl).Color3;
            set => ((Color6PieceControl)PieceControl).Color3 = value;
        }
        public Color Color4
        {
            get => ((Color6PieceControl)PieceControl).Color4;
            set => ((Color6PieceControl)PieceControl).Color4 = value;
        }
        public Color Color5
        {
            get => ((Color6PieceControl)PieceControl).Color5;
            set => ((Color6PieceControl)PieceControl).Color5 = value;
        }
        public Color Color6
        {
            get => ((Color6PieceControl)PieceControl).Color6;
            set => ((Color6PieceControl)PieceControl).Color6 = value;
        }

        public Color6Piece()
        {
            PieceControl = new Color6PieceControl();
        }

        public override Piece Clone()
        {
            var result = new Color6Piece();
            // The base state is copied first, then the colors are written into the new piece's own
            // control, so the copy shares no control with this piece.
            CloneToPiece(result);
            result.Color1 = Color1;
            result.Color2 = Color2;
            result.Color3 = Color3;
            result.Color4 = Color4;
            result.Color5 = Color5;
            result.Color6 = Color6;
            return result;
        }
    }
}
