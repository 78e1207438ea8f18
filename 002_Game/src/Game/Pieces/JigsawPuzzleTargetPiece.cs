/*
 * Builds a target piece whose control is a JigsawPuzzleTargetPieceControl with a hidden border.
 * Clone copies the base state into a fresh instance through CloneToPiece.
 */
namespace TouchGame.Game.Pieces
{
    public class JigsawPuzzleTargetPiece : Piece
    {
        public JigsawPuzzleTargetPiece()
        {
            PieceControl = new JigsawPuzzleTargetPieceControl();
            BorderStyle = BorderStyle.Hidden;
        }

        public override Piece Clone()
        {
            var clone = new JigsawPuzzleTargetPiece();
            CloneToPiece(clone);
            return clone;
        }
    }
}
