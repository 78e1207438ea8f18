/*
 * Two-color piece whose Color1 and Color2 live on the Color2PieceControl it creates; Clone copies
 * the shared fields, then both colors.
 */
namespace TouchGame.Game.Pieces;

public class Color2Piece : Piece
{
	/// <summary>
	/// The Color type is written out in full because this file imports no namespaces.
	/// </summary>
	public Microsoft.Maui.Graphics.Color Color1
	{
		get => (PieceControl as Color2PieceControl).Color1;
		set
		{
			(PieceControl as Color2PieceControl).Color1 = value;
		}
	}

	public Microsoft.Maui.Graphics.Color Color2
	{
		get => (PieceControl as Color2PieceControl).Color2;
		set
		{
			(PieceControl as Color2PieceControl).Color2 = value;
		}
	}

	public Color2Piece()
    {
        PieceControl = new Color2PieceControl();
    }

	public override Piece Clone()
	{
		var piece = new Color2Piece();
		CloneToPiece(piece);
		
		piece.Color1 = Color1;
		piece.Color2 = Color2;

		return piece;
	}
}
