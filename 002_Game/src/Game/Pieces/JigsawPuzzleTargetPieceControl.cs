/*
 * Declares a board piece type that adds nothing to PieceControl.
 */
namespace TouchGame.Game.Pieces;

public sealed class JigsawPuzzleTargetPieceControl : PieceControl
{
}
