// Stand-in for the Android device's input: reads typed lines and hands them to the started app (see Device).
using System.Globalization;
using Microsoft.Maui.Graphics;
using MR.Gestures;
using TouchGame.Host;

var device = new Device ();
Console.WriteLine ("TouchGame started (1280x720). Commands: show, tap TEXT, down X Y, move X Y, up X Y, drag X1 Y1 X2 Y2, wait MS, answer TEXT, quit");
string line;
while ((line = Console.ReadLine ()) != null) {
	var words = line.Trim ().Split (' ', 2, StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 0)
		continue;
	string argument = words.Length > 1 ? words[1].Trim () : string.Empty;
	double[] numbers = argument.Split (' ', StringSplitOptions.RemoveEmptyEntries)
		.Select (word => double.TryParse (word, CultureInfo.InvariantCulture, out var number) ? number : double.NaN).ToArray ();
	bool HasNumbers (int count) => numbers.Length == count && !numbers.Any (double.IsNaN);
	switch (words[0]) {
	case "show":
		Console.Write (device.Show ());
		break;
	case "tap":
		if (!device.Tap (argument))
			Console.WriteLine ($"nothing tappable shows \"{argument}\"");
		break;
	case "down" or "move" or "up" when HasNumbers (2):
		var kind = words[0] == "down" ? TouchKind.Down : words[0] == "move" ? TouchKind.Move : TouchKind.Up;
		device.Touch (kind, new Point (numbers[0], numbers[1]));
		break;
	case "drag" when HasNumbers (4):
		device.Drag (new Point (numbers[0], numbers[1]), new Point (numbers[2], numbers[3]));
		break;
	case "wait" when HasNumbers (1):
		device.Wait (numbers[0]);
		break;
	case "answer":
		if (!device.Answer (argument))
			Console.WriteLine ($"no open alert has a button \"{argument}\"");
		break;
	case "quit":
		return;
	default:
		Console.WriteLine ("commands: show, tap TEXT, down X Y, move X Y, up X Y, drag X1 Y1 X2 Y2, wait MS, answer TEXT, quit");
		break;
	}
}
