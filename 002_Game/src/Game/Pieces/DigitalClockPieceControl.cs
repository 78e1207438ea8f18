/*
 * Shows Time on a white piece as hours and two-digit minutes in a centered bold label, with the
 * font sized to the piece.
 */
namespace TouchGame.Game.Pieces;

public sealed class DigitalClockPieceControl : PieceControl
{
	private readonly Label _timeLabel;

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

	public DigitalClockPieceControl()
	{
		_timeLabel = new Label
		{
			HorizontalOptions = LayoutOptions.Center,
			VerticalOptions = LayoutOptions.Center,
			TextColor = Colors.Black,
			FontAttributes = FontAttributes.Bold
		};
		Children.Add(_timeLabel);

		BackgroundColor = Colors.White;
		// The font follows the tighter side: a 140x60 piece gives min(40, 30) = 30, and the floor
		// of 1 covers zero or negative sizes.
		SizeChanged += (sender, e) => _timeLabel.FontSize = Math.Max(1, Math.Min(Width / 3.5, Height / 2));

		UpdateTimeUI();
	}

	private void UpdateTimeUI()
	{
		_timeLabel.Text = string.Format("{0}:{1:D2}", Time.Hours, Time.Minutes);
	}
}
