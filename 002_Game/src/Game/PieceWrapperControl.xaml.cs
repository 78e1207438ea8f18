/*
 * Hosts one PieceControl inside an inner grid that a border layout frames; setting Type switches
 * the padding and border visibility, and the grid's down handler forwards a touch to the hosted
 * control's Activated hook.
 */
using Common;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using MR.Gestures;

namespace TouchGame.Game;

public partial class PieceWrapperControl : Microsoft.Maui.Controls.ContentView
{
    private BorderType _type;

    public Rect PixelBounds { get; set; }
    
    public Size SizeRequest { get; set; }

    public PieceControl PieceControl
    {
        // Reads the first child of the inner grid, so the hosted control must be the first one
        // added; the cast gives null if that child is not a PieceControl.
        get { return _pieceGrid.Children[0] as PieceControl; }
        set
        {
            // Fill without expansion stretches the piece across the grid; each set appends another
            // child rather than replacing the first one.
            value.VerticalOptions = new LayoutOptions(LayoutAlignment.Fill, false);
            value.HorizontalOptions = new LayoutOptions(LayoutAlignment.Fill, false);
            _pieceGrid.Children.Add(value);
        }
    }
    
    /// <summary>
    /// Hidden removes the padding and hides the border; Draggable, Passive and SnapTarget all apply
    /// a 2-unit padding and show the border, so they look the same here.
    /// </summary>
    public BorderType Type { 
        set
        {
            _type = value;

            switch (_type)
            {
                case BorderType.Hidden:
                    _pieceGrid.Padding = new Thickness(0);
                    _borderAbsoluteLayout.IsVisible = false;
                    break;
                case BorderType.Draggable:
                    _pieceGrid.Padding = new Thickness(2);
                    _borderAbsoluteLayout.IsVisible = true;
                    break;
                case BorderType.Passive:
                    _pieceGrid.Padding = new Thickness(2);
                    _borderAbsoluteLayout.IsVisible = true;
                    break;
                case BorderType.SnapTarget:
                    _pieceGrid.Padding = new Thickness(2);
                    _borderAbsoluteLayout.IsVisible = true;
                    break;
            }
        } 
    }
    public enum BorderType
    {
        Hidden,
        Draggable,
        SnapTarget,
        Passive
    }

    public PieceWrapperControl()
    {
        InitializeComponent();
    }

    private void Grid_OnDown(object sender, DownUpEventArgs e)
    {
        PieceControl.Activated();
    }
}
