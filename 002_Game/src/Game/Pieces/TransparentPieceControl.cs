/*
 * A sealed PieceControl subtype with no members of its own.
 */
namespace TouchGame.Game.Pieces;

public sealed class TransparentPieceControl : PieceControl
{
}
