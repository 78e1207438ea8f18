/*
 * A piece with a TransparentPieceControl and a hidden border. Clone copies only the base piece
 * state.
 */
using Microsoft.Maui.Controls;

namespace TouchGame.Game.Pieces
{
    public class TransparentPiece : Piece
    {
        public TransparentPiece()
        {
            PieceControl = new TransparentPieceControl();
            BorderStyle = BorderStyle.Hidden;
        }

        public override Piece Clone()
        {
            var p = new TransparentPiece();
            CloneToPiece(p);
            return p;
        }
    }
}
