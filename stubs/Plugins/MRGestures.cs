// Stand-in for MR.Gestures: a Grid and an AbsoluteLayout that raise Down, Panning, Up and Tapping when the device
// (stubs/Host, or a test) feeds them a touch, with the touch in the element's own coordinates.
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Hosting;

namespace MR.Gestures
{
	public class BaseGestureEventArgs : EventArgs
	{
		public Point[] Touches { get; init; }
	}

	public class DownUpEventArgs : BaseGestureEventArgs
	{
	}

	public class PanEventArgs : BaseGestureEventArgs
	{
	}

	public class TapEventArgs : BaseGestureEventArgs
	{
	}

	public enum TouchKind
	{
		Down,
		Move,
		Up,
		Tap,
	}

	public interface IGestureAwareControl
	{
		void Touch (TouchKind kind, Point point);
	}

	public class Grid : Microsoft.Maui.Controls.Grid, IGestureAwareControl
	{
		public event EventHandler<DownUpEventArgs> Down;
		public event EventHandler<PanEventArgs> Panning;
		public event EventHandler<DownUpEventArgs> Up;
		public event EventHandler<TapEventArgs> Tapping;

		public void Touch (TouchKind kind, Point point) => Gestures.Raise (this, kind, point, Down, Panning, Up, Tapping);
	}

	public class AbsoluteLayout : Microsoft.Maui.Controls.AbsoluteLayout, IGestureAwareControl
	{
		public event EventHandler<DownUpEventArgs> Down;
		public event EventHandler<PanEventArgs> Panning;
		public event EventHandler<DownUpEventArgs> Up;
		public event EventHandler<TapEventArgs> Tapping;

		public void Touch (TouchKind kind, Point point) => Gestures.Raise (this, kind, point, Down, Panning, Up, Tapping);
	}

	static class Gestures
	{
		internal static void Raise (object sender, TouchKind kind, Point point, EventHandler<DownUpEventArgs> down,
			EventHandler<PanEventArgs> panning, EventHandler<DownUpEventArgs> up, EventHandler<TapEventArgs> tapping)
		{
			// Each event here carries only the one point it was fed, and Tapping fires only for an
			// explicit Tap, unlike the real library, which reports every finger and detects taps
			// itself.
			var touches = new[] { point };
			switch (kind) {
			case TouchKind.Down:
				down?.Invoke (sender, new DownUpEventArgs { Touches = touches });
				break;
			case TouchKind.Move:
				panning?.Invoke (sender, new PanEventArgs { Touches = touches });
				break;
			case TouchKind.Up:
				up?.Invoke (sender, new DownUpEventArgs { Touches = touches });
				break;
			case TouchKind.Tap:
				tapping?.Invoke (sender, new TapEventArgs { Touches = touches });
				break;
			}
		}
	}

	public static class MauiAppBuilderExtensions
	{
		/// <summary>
		/// In this stub the builder comes back unchanged, whereas the real MR.Gestures call
		/// registers the handlers that make gestures reach these controls.
		/// </summary>
		public static MauiAppBuilder ConfigureMRGestures (this MauiAppBuilder builder) => builder;
	}
}
