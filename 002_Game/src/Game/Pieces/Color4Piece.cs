/*
 * A four-color piece whose Color1 to Color4 pass through to the Color4PieceControl built in its
 * constructor. Clone makes a fresh piece and copies the base state and all four colors.
 */
using Microsoft.Maui.Graphics;

namespace TouchGame.Game.Pieces;

public class Color4Piece : Piece
{
    public Color Color1
    {
        // Each accessor casts PieceControl, so assigning a different control type makes color
        // access throw.
        get { return ((Color4PieceControl)PieceControl).Color1; }
        set { ((Color4PieceControl)PieceControl).Color1 = value; }
    }
    public Color Color2
    {
        get { return ((Color4PieceControl)PieceControl).Color2; }
        set { ((Color4PieceControl)PieceControl).Color2 = value; }
    }
    public Color Color3
    {
        get { return ((Color4PieceControl)PieceControl).Color3; }
        set { ((Color4PieceControl)PieceControl).Color3 = value; }
    }
    public Color Color4
    {
        get { return ((Color4PieceControl)PieceControl).Color4; }
        set { ((Color4PieceControl)PieceControl).Color4 = value; }
    }

    public Color4Piece() : base()
    {
        PieceControl = new Color4PieceControl();
    }

    public override Piece Clone()
    {
        var ret = new Color4Piece();
        // The new piece already has its own control, so the colors are copied into it rather than
        // shared.
        CloneToPiece(ret);
        ret.Color1 = Color1;
        ret.Color2 = Color2;
        ret.Color3 = Color3;
        ret.Color4 = Color4;
        return ret;
    }
}
