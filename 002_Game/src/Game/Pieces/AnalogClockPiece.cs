/*
 * Clock piece whose Time and BackgroundColor pass straight through to the AnalogClockPieceControl
 * it creates; Clone copies the shared fields, then these two values into the new piece's own
 * control.
 */
using System;
using Microsoft.Maui.Graphics;
using TouchGame.Utils;

namespace TouchGame.Game.Pieces;

public class AnalogClockPiece : Piece
{
	public TimeSpan Time
	{
		// Backed entirely by the control, so this works only while PieceControl is an
		// AnalogClockPieceControl.
		get => (PieceControl as AnalogClockPieceControl).Time;
		set
		{
			(PieceControl as AnalogClockPieceControl).Time = value;
		}
	}
	
	public Color BackgroundColor
	{
		get => (PieceControl as AnalogClockPieceControl).BackgroundColor;
		set
		{
			(PieceControl as AnalogClockPieceControl).BackgroundColor = value;
		}
	}
	
	public AnalogClockPiece()
	{
		PieceControl = new AnalogClockPieceControl();
	}
	
	public override Piece Clone()
	{
		var piece = new AnalogClockPiece();
		CloneToPiece(piece);
		
		piece.Time = Time;
		piece.BackgroundColor = BackgroundColor;
		
		return piece;
	}
}
