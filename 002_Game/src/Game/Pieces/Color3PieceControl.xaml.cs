/*
 * Shows a piece as three colored boxes. Each ColorN property stores its color and repaints the
 * matching _colorBoxView only when the value changes, and all three start white.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;

namespace TouchGame.Game.Pieces;

[XamlCompilation(XamlCompilationOptions.Compile)]
public sealed partial class Color3PieceControl : PieceControl
{
    public Color3PieceControl()
    {
        // This call comes before the color assignments because the setters write to the box views.
        InitializeComponent();

        Color1 = Colors.White;
        Color2 = Colors.White;
        Color3 = Colors.White;
    }

    private Color __color1;
    public Color Color1
    {
        get { return __color1; }
        set
        {
            // An equal value skips the repaint. The first set from the constructor always passes,
            // as the field starts unset.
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

    private Color __color3;
    public Color Color3
    {
        get { return __color3; }
        set
        {
            if (__color3 != value)
            {
                __color3 = value;
                _colorBoxView3.BackgroundColor = Color3;
            }
        }
    }
}
