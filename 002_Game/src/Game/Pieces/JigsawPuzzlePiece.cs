/*
 * Pairs a piece with a JigsawPuzzlePieceControl and forwards an image source and four edge flags
 * to it, so the control holds all the state; each accessor casts PieceControl back to that type,
 * which holds only while the control set in the constructor is not replaced.
 */
using Microsoft.Maui.Graphics;

namespace TouchGame.Game.Pieces;

public class JigsawPuzzlePiece : Piece
{
    public string ImageSource
    {
        get => ((JigsawPuzzlePieceControl)PieceControl).ImageSource;
        set => ((JigsawPuzzlePieceControl)PieceControl).ImageSource = value;
    }

    public bool TopEdge
    {
        get => ((JigsawPuzzlePieceControl)PieceControl).TopEdge;
        set => ((JigsawPuzzlePieceControl)PieceControl).TopEdge = value;
    }

    public bool RightEdge
    {
        get => ((JigsawPuzzlePieceControl)PieceControl).RightEdge;
        set => ((JigsawPuzzlePieceControl)PieceControl).RightEdge = value;
    }

    public bool LeftEdge
    {
        get => ((JigsawPuzzlePieceControl)PieceControl).LeftEdge;
        set => ((JigsawPuzzlePieceControl)PieceControl).LeftEdge = value;
    }

    public bool BottomEdge
    {
        get => ((JigsawPuzzlePieceControl)PieceControl).BottomEdge;
        set => ((JigsawPuzzlePieceControl)PieceControl).BottomEdge = value;
    }

    public JigsawPuzzlePiece()
    {
        PieceControl = new JigsawPuzzlePieceControl();
    }

    /// <summary>
    /// The new piece starts with its own control at default values; CloneToPiece runs on it first,
    /// then the image and all four edge flags are copied.
    /// </summary>
    public override Piece Clone()
    {
        var clone = new JigsawPuzzlePiece();
        CloneToPiece(clone);
        clone.ImageSource = ImageSource;
        clone.TopEdge = TopEdge;
        clone.BottomEdge = BottomEdge;
        clone.LeftEdge = LeftEdge;
        clone.RightEdge = RightEdge;
        return clone;
    }
}
