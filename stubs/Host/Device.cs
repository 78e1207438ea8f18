// Stand-in for the Android device: starts the app as MAUI's Android host does (MauiProgram.CreateMauiApp, the
// app's MainPage laid out at a landscape window size) and feeds it what a user does: touches at window points,
// taps on what shows a text or image, answers to alerts, and time passing on the dispatcher's virtual clock.
using System.Text;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Graphics;
using MR.Gestures;

namespace TouchGame.Host;

public class Device
{
	public Device (double width = 1280, double height = 720)
	{
		var application = (Application)MauiProgram.CreateMauiApp ().Services.GetService (typeof (IApplication));
		Page = application.MainPage;
		Page.Layout (new Rect (0, 0, width, height));
		Wait (0);
	}

	public Page Page { get; }

	public void Wait (double milliseconds) => Dispatcher.Current.Advance (TimeSpan.FromMilliseconds (milliseconds));

	public IEnumerable<(VisualElement Element, Rect Bounds, int Depth)> Visible ()
	{
		var found = new List<(VisualElement, Rect, int)> ();
		void Walk (VisualElement element, Point origin, int depth)
		{
			if (!element.IsVisible)
				return;
			var bounds = new Rect (origin.X + element.X, origin.Y + element.Y, element.Width, element.Height);
			found.Add ((element, bounds, depth));
			foreach (var child in ((IVisualTreeElement)element).GetVisualChildren ().OfType<VisualElement> ())
				Walk (child, bounds.Location, depth + 1);
		}
		Walk (Page, Point.Zero, 0);
		return found;
	}

	public static string Describe (VisualElement element)
	{
		var text = new StringBuilder (element.GetType ().Name);
		if (!string.IsNullOrEmpty (element.StyleId))
			text.Append (" #").Append (element.StyleId);
		if (element is Label { Text: not null } label)
			text.Append (" \"").Append (label.Text).Append ('"');
		if (element is Image { Source: not null } image)
			text.Append (" image=").Append (image.Source);
		if (element.Opacity < 1)
			text.Append (" opacity=").Append (element.Opacity.ToString ("0.##"));
		var color = element.BackgroundColor ?? (element.Background as SolidColorBrush)?.Color;
		if (color != null)
			text.Append (" color=").Append (color.ToArgbHex (true));
		return text.ToString ();
	}

	public string Show ()
	{
		var screen = new StringBuilder ();
		foreach (var (element, bounds, depth) in Visible ())
			screen.Append (' ', depth).Append (Describe (element)).AppendLine ($" ({bounds.X:0},{bounds.Y:0} {bounds.Width:0}x{bounds.Height:0})");
		if (Page.Alert is { } alert)
			screen.AppendLine ($"alert: {alert.Title} / {alert.Message} [{string.Join (" | ", alert.Buttons)}]");
		return screen.ToString ();
	}

	public bool Tap (string text)
	{
		var visible = Visible ().ToList ();
		bool Shows (VisualElement element, Func<string, bool> match)
			=> element is Label { Text: not null } label && match (label.Text) || element is Image { Source: not null } image && match (image.Source.ToString ());
		var matches = visible.Where (item => Shows (item.Element, shown => shown == text))
			.Concat (visible.Where (item => Shows (item.Element, shown => shown.Contains (text, StringComparison.OrdinalIgnoreCase))));
		foreach (var (element, _, _) in matches) {
			Element target = element;
			while (target != null && target is not IGestureAwareControl)
				target = target.Parent;
			if (target is IGestureAwareControl control) {
				var bounds = visible.First (item => item.Element == target).Bounds;
				var center = new Point (bounds.Width / 2, bounds.Height / 2);
				// A real tap lands where the finger touches. Here Down, Up and Tap all go at once
				// to the center of the nearest gesture-aware ancestor of the matched text or
				// image, in that ancestor's own coordinates.
				foreach (var kind in new[] { TouchKind.Down, TouchKind.Up, TouchKind.Tap })
					control.Touch (kind, center);
				Wait (0);
				return true;
			}
		}
		return false;
	}

	public void Touch (TouchKind kind, Point point)
	{
		var targets = Visible ().Where (item => item.Element is IGestureAwareControl && !item.Element.InputTransparent && item.Bounds.Contains (point)).Reverse ().ToList ();
		foreach (var (element, bounds, _) in targets)
			((IGestureAwareControl)element).Touch (kind, new Point (point.X - bounds.X, point.Y - bounds.Y));
		Wait (0);
	}

	public void Drag (Point from, Point to, int steps = 10)
	{
		Touch (TouchKind.Down, from);
		for (int step = 1; step <= steps; step++)
			Touch (TouchKind.Move, new Point (from.X + (to.X - from.X) * step / steps, from.Y + (to.Y - from.Y) * step / steps));
		Touch (TouchKind.Up, to);
	}

	public bool Answer (string text)
	{
		var button = Page.Alert?.Buttons.FirstOrDefault (b => b.Contains (text, StringComparison.OrdinalIgnoreCase));
		if (button == null)
			return false;
		Page.Alert.Answer (button);
		Wait (0);
		return true;
	}
}
