/*
 * Puts an ImagePieceControl behind a Piece and forwards the image path, stretch value, background
 * colour and border flag to it, so every value lives on the control; Clone builds a new piece with
 * its own control and copies the values over.
 */
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Controls;

namespace TouchGame.Game.Pieces;

public class ImagePiece : Piece
{
    public string ImageSource
    {
        get => ((ImagePieceControl)PieceControl).ImageSource;
        set => ((ImagePieceControl)PieceControl).ImageSource = value;
    }

    /// <summary>
    /// Typed as object on both sides, so whatever value is assigned reaches the control unchanged.
    /// </summary>
    public object Stretch
    {
        get => ((ImagePieceControl)PieceControl).Stretch;
        set => ((ImagePieceControl)PieceControl).Stretch = value;
    }

    public Color BackgroundColor
    {
        get => ((ImagePieceControl)PieceControl).BackgroundColor;
        set => ((ImagePieceControl)PieceControl).BackgroundColor = value;
    }

    public bool ShowBorder
    {
        get => ((ImagePieceControl)PieceControl).ShowBorder;
        set => ((ImagePieceControl)PieceControl).ShowBorder = value;
    }

    public ImagePiece()
    {
        PieceControl = new ImagePieceControl();
    }

    public override Piece Clone()
    {
        var clone = new ImagePiece();
        CloneToPiece(clone);
        clone.ImageSource = ImageSource;
        clone.Stretch = Stretch;
        clone.BackgroundColor = BackgroundColor;
        clone.ShowBorder = ShowBorder;
        return clone;
    }
}
