/*
 * Shows a piece as two colored boxes: Color1 and Color2 each store a color and repaint
 * _colorBoxView1 or _colorBoxView2 when it changes, starting at white.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;

namespace TouchGame.Game.Pieces;

[XamlCompilation(XamlCompilationOptions.Compile)]
public sealed partial class Color2PieceControl : PieceControl
{
    public Color2PieceControl()
    {
        // This call comes before the colors are set, since their setters write to the box views.
        // The unset fields make both first assignments count as changes.
        InitializeComponent();

        Color1 = Colors.White;
        Color2 = Colors.White;
    }

    private Color __color1;
    public Color Color1
    {
        get { return __color1; }
        set
        {
            if (__color1 != value)
            {
                __color1 = value;
                _colorBoxView1.BackgroundColor = Color1;
            }
        }
    }

    private Color __color2;
    public Color Color2
    {
        get { return __color2; }
        set
        {
            if (__color2 != value)
            {
                __color2 = value;
                _colorBoxView2.BackgroundColor = Color2;
            }
        }
    }
}
