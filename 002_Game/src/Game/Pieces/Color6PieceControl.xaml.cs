/*
 * Shows a piece as six colored box views declared in the XAML part of this partial class, each
 * exposed as a Color property whose setter stores the value and repaints the matching box. The
 * constructor builds the views first and then paints all six white, so a new control starts with
 * every box painted.
 */
using Microsoft.Maui.Graphics;

namespace TouchGame.Game.Pieces;

public sealed partial class Color6PieceControl : PieceControl
{
    /// <summary>
    /// These backing fields start null, so the constructor's first white assignment always differs
    /// from them and reaches its box view.
    /// </summary>
    private Color _color1, _color2, _color3, _color4, _color5, _color6;

    public Color6PieceControl()
    {
        // Must run before the color assignments below, since their setters write to the box-view
        // fields this call creates.
        InitializeComponent();

        Color1 = Colors.White;
        Color2 = Colors.White;
        Color3 = Colors.White;
        Color4 = Colors.White;
        Color5 = Colors.White;
        Color6 = Colors.White;
    }

    public Color Color1
    {
        get => _color1;
        set
        {
            // Compares by reference, not by value: a different Color instance with the same
            // components still repaints the box, while assigning the same instance again does
            // nothing.
            if (!ReferenceEquals(_color1, value))
            {
                _color1 = value;
                _colorBoxView1.BackgroundColor = Color1;
            }
        }
    }

    public Color Color2
    {
        get => _color2;
        set
        {
            if (!ReferenceEquals(_color2, value))
            {
                _color2 = value;
                _colorBoxView2.BackgroundColor = Color2;
            }
        }
    }

    public Color Color3
    {
        get => _color3;
        set
        {
            if (!ReferenceEquals(_color3, value))
            {
                _color3 = value;
                _colorBoxView3.BackgroundColor = Color3;
            }
        }
    }

    public Color Color4
    {
        get => _color4;
        set
        {
            if (!ReferenceEquals(_color4, value))
            {
                _color4 = value;
                _colorBoxView4.BackgroundColor = Color4;
            }
        }
    }

    public Color Color5
    {
        get => _color5;
        set
        {
            if (!ReferenceEquals(_color5, value))
            {
                _color5 = value;
                _colorBoxView5.BackgroundColor = Color5;
            }
        }
    }

    public Color Color6
    {
        get => _color6;
        set
        {
            if (!ReferenceEquals(_color6, value))
            {
                _color6 = value;
                _colorBoxView6.BackgroundColor = Color6;
            }
        }
    }
}
