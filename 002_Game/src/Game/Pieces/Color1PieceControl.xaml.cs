/*
 * Grid control that paints its background with Color1, starting white; the background is
 * reassigned only when the color actually changes.
 */
using Microsoft.Maui.Graphics;

namespace TouchGame.Game.Pieces;

public sealed partial class Color1PieceControl : PieceControl
{
	private Color __color1;
	
	public Color Color1
	{
		get => __color1;
		set
		{
			if (__color1 != value)
			{
				__color1 = value;
				_grid.BackgroundColor = Color1;
			}
		}
	}
	
	public Color1PieceControl()
	{
		InitializeComponent();
        Color1 = Colors.White;
	}
}
