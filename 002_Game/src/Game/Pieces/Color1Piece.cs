/*
 * Single-color piece whose Color1 is stored on the Color1PieceControl it creates; Clone copies the
 * shared fields, then the color.
 */
using Microsoft.Maui.Graphics;

namespace TouchGame.Game.Pieces;

public class Color1Piece : Piece
{
	public Color Color1
	{
		get => (PieceControl as Color1PieceControl).Color1;
		set
		{
			(PieceControl as Color1PieceControl).Color1 = value;
		}
	}

	public Color1Piece()
    {
        PieceControl = new Color1PieceControl();
    }
	
	public override Piece Clone()
	{
		var piece = new Color1Piece();
		CloneToPiece(piece);
		
		piece.Color1 = Color1;
		
		return piece;
	}
}
