/*
 * A piece that shows text. Its text and colour properties read and write the TextPieceControl it
 * creates in its constructor.
 */
using Microsoft.Maui.Controls;

namespace TouchGame.Game.Pieces
{
    public class TextPiece : Piece
    {
        /// <summary>
        /// The cast relies on PieceControl still being the TextPieceControl set in the constructor.
        /// </summary>
        public string Text
        {
            get => ((TextPieceControl)PieceControl).Text;
            set => ((TextPieceControl)PieceControl).Text = value;
        }

        public Microsoft.Maui.Graphics.Color BackgroundColor
        {
            get => ((TextPieceControl)PieceControl).BackgroundColor;
            set => ((TextPieceControl)PieceControl).BackgroundColor = value;
        }

        public Microsoft.Maui.Graphics.Color TextColor
        {
            get => ((TextPieceControl)PieceControl).TextColor;
            set => ((TextPieceControl)PieceControl).TextColor = value;
        }

        public TextPiece()
        {
            PieceControl = new TextPieceControl();
        }

        /// <summary>
        /// Base state is copied by CloneToPiece first, then text and colours, so the copy gets its
        /// own control carrying the same values.
        /// </summary>
        public override Piece Clone()
        {
            var p = new TextPiece();
            CloneToPiece(p);
            p.Text = this.Text;
            p.BackgroundColor = this.BackgroundColor;
            p.TextColor = this.TextColor;
            return p;
        }
    }
}
