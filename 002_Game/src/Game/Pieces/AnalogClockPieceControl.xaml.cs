/*
 * Draws a clock from three embedded images and rotates the two hand images whenever Time changes.
 */
using System;
using TouchGame.Utils;

namespace TouchGame.Game.Pieces;

public sealed partial class AnalogClockPieceControl : PieceControl
{
	private TimeSpan __time;
	
	public TimeSpan Time
	{
		get => __time;
		set
		{
			if (__time != value)
			{
				__time = value;
				UpdateTimeUI();
			}
		}
	}
	
	public AnalogClockPieceControl()
	{
		InitializeComponent();
		_clockImage.Source = ImageSourceHelper.GetImageSource("TouchGame.Game.Pieces.Assets.Clock.png");
		_minuteHand.Source = ImageSourceHelper.GetImageSource("TouchGame.Game.Pieces.Assets.MinuteHand.png");
		_hourHand.Source = ImageSourceHelper.GetImageSource("TouchGame.Game.Pieces.Assets.HourHand.png");
	}
	
	private void UpdateTimeUI()
	{
		// Hands turn by total elapsed time: at 3:30, TotalHours is 3.5, giving 105° for the hour
		// hand, and TotalMinutes is 210, giving 1260°, which shows the same as 180°.
		_hourHand.Rotation = Time.TotalHours / 12 * 360;

		_minuteHand.Rotation = Time.TotalMinutes / 60 * 360;
	}
}
