/*
 * Wraps a DigitalClockPieceControl as the piece's control and exposes its Time and BackgroundColor
 * as pass-through properties, so the piece keeps no clock state of its own; Clone builds a fresh
 * clock piece and copies both values across.
 */
using Microsoft.Maui.Graphics;

namespace TouchGame.Game.Pieces;

public class DigitalClockPiece : Piece
{
    public DigitalClockPiece()
    {
        PieceControl = new DigitalClockPieceControl();
    }
    public TimeSpan Time
    {
        get => ((DigitalClockPieceControl)PieceControl).Time;
        set => ((DigitalClockPieceControl)PieceControl).Time = value;
    }

    public Color BackgroundColor
    {
        get => ((DigitalClockPieceControl)PieceControl).BackgroundColor;
        set => ((DigitalClockPieceControl)PieceControl).BackgroundColor = value;
    }

    public override Piece Clone()
    {
        var clone = new DigitalClockPiece();
        CloneToPiece(clone);
        clone.Time = Time;
        clone.BackgroundColor = BackgroundColor;
        return clone;
    }
}
