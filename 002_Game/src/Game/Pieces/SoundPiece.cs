/*
 * Wraps a SoundPieceControl and forwards the sound source, background colour and volume straight
 * to it through casts of PieceControl. Clone copies the base state with CloneToPiece, then copies
 * those three values onto the new control.
 */
using Microsoft.Maui.Graphics;

namespace TouchGame.Game.Pieces
{
    public class SoundPiece : Piece
    {
        public string SoundSource
        {
            get => ((SoundPieceControl)PieceControl).SoundSource;
            set => ((SoundPieceControl)PieceControl).SoundSource = value;
        }

        public Color BackgroundColor
        {
            // This is the control's own view background, which its constructor sets to white.
            get => ((SoundPieceControl)PieceControl).BackgroundColor;
            set => ((SoundPieceControl)PieceControl).BackgroundColor = value;
        }

        public double Volume
        {
            get => ((SoundPieceControl)PieceControl).Volume;
            set => ((SoundPieceControl)PieceControl).Volume = value;
        }

        public SoundPiece()
        {
            PieceControl = new SoundPieceControl();
        }

        public override Piece Clone()
        {
            var clone = new SoundPiece();
            CloneToPiece(clone);
            clone.SoundSource = SoundSource;
            clone.BackgroundColor = BackgroundColor;
            clone.Volume = Volume;
            return clone;
        }
    }
}
