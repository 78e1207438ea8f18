/*
 * A three-color piece that keeps no colors of its own: Color1 to Color3 read and write the
 * Color3PieceControl it creates, so that control holds the state.
 */
using Microsoft.Maui.Graphics;

namespace TouchGame.Game.Pieces;

public class Color3Piece : Piece
{
    public Color Color1
    {
        // If PieceControl is replaced by another control type, this cast throws
        // InvalidCastException.
        get { return ((Color3PieceControl)PieceControl).Color1; }
        set { ((Color3PieceControl)PieceControl).Color1 = value; }
    }
    public Color Color2
    {
        get { return ((Color3PieceControl)PieceControl).Color2; }
        set { ((Color3PieceControl)PieceControl).Color2 = value; }
    }
    public Color Color3
    {
        get { return ((Color3PieceControl)PieceControl).Color3; }
        set { ((Color3PieceControl)PieceControl).Color3 = value; }
    }

    public Color3Piece() : base ()
    {
        PieceControl = new Color3PieceControl();
    }

    public override Piece Clone()
    {
        var ret = new Color3Piece();
        // Base state is copied first, then the colors go into the copy's own new control.
        CloneToPiece(ret);
        ret.Color1 = Color1;
        ret.Color2 = Color2;
        ret.Color3 = Color3;
        return ret;
    }
}
