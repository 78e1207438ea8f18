/*
 * Base grid for a piece's visuals, with an empty Activated hook that subclasses may override.
 */
using Microsoft.Maui.Controls;

namespace TouchGame.Game;

public abstract class PieceControl : Grid
{
	public object Tag { get; set; }
	
	public virtual void Activated() { }
}
