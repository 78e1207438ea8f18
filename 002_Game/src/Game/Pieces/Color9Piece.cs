/*
 * Models a piece with nine colors by forwarding every color property to a Color9PieceControl
 * created in the constructor, so the control holds the only copy of the colors. Clone builds a new
 * piece, passes it to CloneToPiece, and then copies the nine colors across.
 */
using Microsoft.Maui.Graphics;

namespace TouchGame.Game.Pieces;

public class Color9Piece : Piece
{
    /// <summary>
    /// Casts on every access, so if PieceControl held a control of another type, each color
    /// property would throw InvalidCastException.
    /// </summary>
    private Color9PieceControl Color9PieceControl => (Color9PieceControl)PieceControl;

    public Color Color1
    {
        get => Color9PieceControl.Color1;
        set => Color9PieceControl.Color1 = value;
    }

    public Color Color2
    {
        get => Color9PieceControl.Color2;
        set => Color9PieceControl.Color2 = value;
    }

    public Color Color3
    {
        get => Color9PieceControl.Color3;
        set => Color9PieceControl.Color3 = value;
    }

    public Color Color4
    {
        get => Color9PieceControl.Color4;
        set => Color9PieceControl.Color4 = value;
    }

    public Color Color5
    {
        get => Color9PieceControl.Color5;
        set => Color9PieceControl.Color5 = value;
    }

    public Color Color6
    {
        get => Color9PieceControl.Color6;
        set => Color9PieceControl.Color6 = value;
    }

    public Color Color7
    {
        get => Color9PieceControl.Color7;
        set => Color9PieceControl.Color7 = value;
    }

    public Color Color8
    {
        get => Color9PieceControl.Color8;
        set => Color9PieceControl.Color8 = value;
    }

    public Color Color9
    {
        get => Color9PieceControl.Color9;
        set => Color9PieceControl.Color9 = value;
    }

    public Color9Piece()
    {
        // Each new piece, including the one Clone creates, starts with its own fresh control.
        PieceControl = new Color9PieceControl();
    }

    public override Piece Clone()
    {
        var c = new Color9Piece();
        CloneToPiece(c);
        // Copies Color references, so both pieces end up with the same Color instances.
        c.Color1 = Color1;
        c.Color2 = Color2;
        c.Color3 = Color3;
        c.Color4 = Color4;
        c.Color5 = Color5;
        c.Color6 = Color6;
        c.Color7 = Color7;
        c.Color8 = Color8;
        c.Color9 = Color9;
        return c;
    }
}
