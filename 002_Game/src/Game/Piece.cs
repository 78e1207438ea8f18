/*
 * Abstract game piece holding layout and snapping data plus a PieceControl that each subclass
 * creates; Clone implementations build a new instance, copy the shared fields through
 * CloneToPiece, then copy their own values.
 */
using System.Collections.Generic;
using Microsoft.Maui.Graphics;

namespace TouchGame.Game;

public abstract class Piece
{
    public string Id { get; set; }
    
    public Point Position { get; set; }
    public Size Size { get; set; }

    public Rect AbsoluteBounds { get; set; }
    
    public Behaviour Behaviour { get; set; }
    public BorderStyle BorderStyle { get; set; }
    
    public List<string> ValidSnapPieces { get; set; }
    
    public bool SnapOnWrongTargets { get; set; }

    public PieceControl PieceControl { get; protected set; }
    
    public object Tag { get; set; }

    public Piece()
    {
        ValidSnapPieces = new List<string>();
        BorderStyle = BorderStyle.Auto;
        AbsoluteBounds = Rect.Zero;
        SnapOnWrongTargets = true;
    }

    /// <summary>
    /// The snap list is copied into a new list so edits on the clone stay separate; PieceControl
    /// and Tag are not copied, so the clone keeps the control its own constructor made.
    /// </summary>
    protected void CloneToPiece(Piece piece)
    {
        piece.Id = Id;
        piece.Position = Position;
        piece.Size = Size;
        piece.AbsoluteBounds = AbsoluteBounds;
        piece.Behaviour = Behaviour;
        piece.BorderStyle = BorderStyle;
        piece.ValidSnapPieces = new List<string>(ValidSnapPieces);
        piece.SnapOnWrongTargets = SnapOnWrongTargets;
    }

    public abstract Piece Clone();
}
