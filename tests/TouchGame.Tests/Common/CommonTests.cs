/*
 * Common's view controller, timer, rating prompt, animations, extension methods, JSON and colour
 * helpers are driven here through the shared Dispatcher.Current, whose Advance moves time on at
 * once instead of waiting. Tests that use timers call StartApp first, so work queued by earlier
 * tests runs on a page nobody checks. Tests that read or write preferences run inside
 * WithFreshPreferences, which swaps Preferences.FilePath and Console.Out and restores both in a
 * finally block. The clock, Application.Current, the preferences path and the console are all
 * process-wide, which is why AssemblyInfo turns off test parallelization.
 */
using System.Runtime.Serialization;
using Common.UI.Animation;
using Common.UI.ViewController;
using Common.Utils;
using Microsoft.Maui.ApplicationModel;
using CommonTimer = Common.Utils.Timer;

namespace TouchGame.Tests.CommonLibrary;

// Tests of Common's public calls (001_Common/src/Common), run against the stand-ins in stubs/.
public class CommonTests
{
	// Its assembly ("TouchGame.Tests") is the app name AppInfo reports.
	class TestApp : Application
	{
	}

	/// <summary>
	/// Writes each Shown and Hided call, tagged with the view's name, into a list the views share,
	/// so the order of calls across two views can be checked.
	/// </summary>
	class RecordingView : ViewBase
	{
		readonly string _name;
		readonly List<string> _log;

		public RecordingView (string name, List<string> log)
		{
			_name = name;
			_log = log;
		}

		public override void Shown (bool firstShow) => _log.Add ($"{_name}.Shown({firstShow})");

		public override void Hided (bool lastHide) => _log.Add ($"{_name}.Hided({lastHide})");
	}

	/// <summary>
	/// A string with non-ASCII characters, an int and a list, so the JsonUtil round trip covers
	/// each kind.
	/// </summary>
	[DataContract]
	public class Saved
	{
		[DataMember] public string Name { get; set; }
		[DataMember] public int Stars { get; set; }
		[DataMember] public List<int> Levels { get; set; }
	}

	static Dispatcher Clock => Dispatcher.Current;

	// The clock and its queue are shared by all tests: run what earlier tests left on a throwaway page, then
	// give the test a fresh page.
	static ContentPage StartApp ()
	{
		// The TestApp is not kept in a variable: the test later reaches it only through
		// Application.Current.
		new TestApp { MainPage = new ContentPage () };
		Clock.Advance (TimeSpan.FromMinutes (1));
		var page = new ContentPage ();
		Application.Current.MainPage = page;
		return page;
	}

	[Fact]
	public void ViewControllerPage_PushAndPop_ShowAndHideTheViews ()
	{
		var log = new List<string> ();
		var page = new ViewControllerPage ();
		var grid = (Grid)page.Content;
		var first = new RecordingView ("first", log);
		var second = new RecordingView ("second", log);

		page.Push (first);
		page.Push (second);
		// Pushing the second view hides the first with lastHide false, because the first stays on
		// the stack. Only then does the second view get its first Shown.
		Assert.Equal (new[] { "first.Shown(True)", "first.Hided(False)", "second.Shown(True)" }, log);
		Assert.Equal (new IView[] { second }, grid.Children);
		Assert.Same (page, second.ViewController);

		log.Clear ();
		page.Pop ();
		// The popped view leaves the stack, so its Hided gets true. The view uncovered by the pop
		// has been shown before, so its Shown gets false.
		Assert.Equal (new[] { "second.Hided(True)", "first.Shown(False)" }, log);
		Assert.Equal (new IView[] { first }, grid.Children);
	}

	[Fact]
	public void Timer_FiresAtItsIntervalUntilItsHandlerReturnsFalse ()
	{
		StartApp ();
		var tags = new List<object> ();
		var timer = new CommonTimer ();
		// Returning true keeps the timer running. With Count < 3 the handler returns true after
		// the first and second firings and false after the third, so the timer fires exactly three
		// times.
		timer.TimerElapsed += (sender, tag) => {
			tags.Add (tag);
			return tags.Count < 3;
		};

		timer.Start (TimeSpan.FromMilliseconds (100), "tag");
		// 99 ms is just short of the 100 ms interval; the next 1 ms reaches the first firing.
		Clock.Advance (TimeSpan.FromMilliseconds (99));
		Assert.Empty (tags);
		Clock.Advance (TimeSpan.FromMilliseconds (1));
		Assert.Single (tags);
		// The next 200 ms pass the firings due at 200 and 300 ms. The third returns false, so the
		// extra second that follows adds nothing.
		Clock.Advance (TimeSpan.FromMilliseconds (200));
		Assert.Equal (new object[] { "tag", "tag", "tag" }, tags);
		Clock.Advance (TimeSpan.FromSeconds (1));
		Assert.Equal (3, tags.Count);
	}

	// Runs `action` with Preferences kept in a fresh temporary file that does not exist yet, and the console captured
	// into its argument.
	internal static string WithFreshPreferences (Action<StringWriter> action)
	{
		// A new GUID in "N" format (32 hex digits) gives each run a directory of its own. The
		// directory is not created here: Preferences.Set creates it on its first write.
		var directory = Path.Combine (Path.GetTempPath (), "TouchGameTests-" + Guid.NewGuid ().ToString ("N"));
		var oldOut = Console.Out;
		// Setting FilePath also drops the cached values, so the next read loads from the new file,
		// which starts out empty.
		var oldPath = Preferences.FilePath;
		var console = new StringWriter ();
		Preferences.FilePath = Path.Combine (directory, "preferences.json");
		Console.SetOut (console);
		try {
			action (console);
		}
		finally {
			Console.SetOut (oldOut);
			Preferences.FilePath = oldPath;
			// The directory exists only if something was written to preferences.
			if (Directory.Exists (directory))
				Directory.Delete (directory, true);
		}
		// The capture is returned after the console is restored, so callers can check launcher
		// output outside the action.
		return console.ToString ();
	}

	/// <summary>
	/// Each call counts as one start of the app for the rating prompt.
	/// </summary>
	static void StartTimes (int count)
	{
		for (int i = 0; i < count; i++)
			PleaseRateHandler.Start ();
	}

	/// <summary>
	/// AppInfo.PackageName is this name lowercased, which gives the store id checked after the
	/// rating test.
	/// </summary>
	static string AppName => typeof (TestApp).Assembly.GetName ().Name;

	[Fact]
	public void PleaseRateHandler_AsksOnTheSixthStart_RateThanksOpensTheStoreAndNeverAsksAgain ()
	{
		var console = WithFreshPreferences (output => {
			var page = StartApp ();
			// Five starts ask nothing, even after 10 s.
			StartTimes (5);
			Clock.Advance (TimeSpan.FromSeconds (10));
			Assert.Null (page.Alert);

			StartTimes (1);
			// On the sixth start the prompt appears 5 s later: not at 4.9 s, but at 5.0 s.
			Clock.Advance (TimeSpan.FromSeconds (4.9));
			Assert.Null (page.Alert);
			Clock.Advance (TimeSpan.FromSeconds (0.1));
			var ask = page.Alert;
			Assert.NotNull (ask);
			Assert.Equal ($"Do you like {AppName}?", ask.Title);
			Assert.Equal ("Please take a moment to rate it in the store. Thank you for your support!", ask.Message);
			Assert.Equal (new[] { "Rate", "Later" }, ask.Buttons);

			ask.Answer ("Rate");
			// Advancing by zero runs work that is already due, which lets the answer's follow-up
			// show the thank-you alert.
			Clock.Advance (TimeSpan.Zero);
			var thanks = page.Alert;
			Assert.NotNull (thanks);
			Assert.Equal ("Thank you!", thanks.Title);
			Assert.Equal ("The store page opens now so that you can leave your rating.", thanks.Message);
			Assert.Equal (new[] { "OK" }, thanks.Buttons);
			// The store has not been opened yet: the launcher writes nothing until the thank-you
			// alert is confirmed.
			Assert.Equal ("", output.ToString ());

			thanks.Answer ("OK");
			Clock.Advance (TimeSpan.Zero);
			Assert.Null (page.Alert);

			// After Rate, not even 20 more starts bring the prompt back.
			StartTimes (20);
			Clock.Advance (TimeSpan.FromSeconds (10));
			Assert.Null (page.Alert);
		});
		Assert.Equal ($"[launcher] open market://details?id={AppName.ToLowerInvariant ()}", console.Trim ());
	}

	[Fact]
	public void PleaseRateHandler_LaterOpensNothingAndAsksAgainFiveStartsLater ()
	{
		var console = WithFreshPreferences (output => {
			var page = StartApp ();
			StartTimes (6);
			Clock.Advance (TimeSpan.FromSeconds (5));
			page.Alert.Answer ("Later");
			Clock.Advance (TimeSpan.Zero);
			Assert.Null (page.Alert);

			// After Later on start 6, starts 7 to 10 ask nothing and start 11 asks again.
			StartTimes (4);
			Clock.Advance (TimeSpan.FromSeconds (10));
			Assert.Null (page.Alert);
			StartTimes (1);
			Clock.Advance (TimeSpan.FromSeconds (5));
			Assert.Equal ($"Do you like {AppName}?", page.Alert?.Title);
			page.Alert.Answer ("Later");
			Clock.Advance (TimeSpan.Zero);
		});
		// Later never opens the store, so the launcher prints nothing.
		Assert.Equal ("", console);
	}

	[Fact]
	public void AnimationHelper_AnimatesToTheTargetsAndCallsCompleteAfterTheDuration ()
	{
		StartApp ();
		var duration = TimeSpan.FromMilliseconds (200);
		var view = new BoxView ();
		var layout = new AbsoluteLayout ();
		layout.Children.Add (view);
		// These are absolute bounds with no flags, so laying out at 800x600 puts the view at (10,
		// 20) with size 50x60.
		AbsoluteLayout.SetLayoutBounds (view, new Rect (10, 20, 50, 60));
		layout.Layout (new Rect (0, 0, 800, 600));
		var completed = new List<object> ();
		var manual = new List<double> ();
		AnimationHelper.CompleteCallbackDelegate complete = (_, tag) => completed.Add (tag);

		AnimationHelper.Scale (view, duration, Easing.Linear, 3, complete, "scale");
		AnimationHelper.Opacity (view, duration, Easing.Linear, 0.25, complete, "opacity");
		AnimationHelper.AbsolutePosition (view, duration, Easing.Linear, new Point (110, 220), complete, "position");
		AnimationHelper.Manual (duration, Easing.Linear, 10, 20, (value, tag) => manual.Add (value), complete, null, "manual");

		Clock.Advance (duration / 2);
		Assert.Empty (completed);
		// With linear easing, the halfway values would be scale 2 (from 1 to 3), opacity 0.625
		// (from 1 to 0.25) and X 60 (from 10 to 110). The ranges leave room for the step size.
		Assert.InRange (view.Scale, 1.5, 2.5);
		Assert.InRange (view.Opacity, 0.4, 0.85);
		Assert.InRange (view.X, 40, 80);

		// Animations step every 16 ms and end on the first step at or after their duration.
		Clock.Advance (duration / 2 - TimeSpan.FromMilliseconds (1));
		Assert.Empty (completed);
		// Time is now 199 + 17 = 216 ms, past the first step at or after 200 ms (the step at 208
		// ms).
		Clock.Advance (TimeSpan.FromMilliseconds (17));
		Assert.Equal (new object[] { "scale", "opacity", "position", "manual" }, completed);
		Assert.Equal (3, view.Scale);
		Assert.Equal (0.25, view.Opacity);
		// The view is moved by rewriting its LayoutBounds, with its 50x60 size kept, and the
		// layout then places the view there too.
		Assert.Equal (new Rect (110, 220, 50, 60), AbsoluteLayout.GetLayoutBounds (view));
		Assert.Equal ((110.0, 220.0), (view.X, view.Y));
		Assert.Equal (10, manual.First ());
		Assert.Equal (20, manual.Last ());
		Assert.True (manual.Count > 2);
		// A linear run from 10 to 20 never goes down, so the values must already be in sorted
		// order.
		Assert.Equal (manual.OrderBy (v => v), manual);
	}

	[Fact]
	public void ExtensionMethods_CompressAndDecompress_RoundTrip ()
	{
		// The text is repeated 20 times so that compression can shrink it. It mixes multi-byte
		// UTF-8 with a character outside the BMP (a surrogate pair). Length compares UTF-16 char
		// counts.
		var text = string.Concat (Enumerable.Repeat ("Grüße, 日本語, ünïcödé 🎲 — level 1;", 20));

		var compressed = text.Compress ();

		Assert.True (compressed.Length < text.Length);
		Assert.Equal (text, compressed.Decompress ());
	}

	[Fact]
	public void ExtensionMethods_SubString_TakesTheTextBetweenPreAndPost ()
	{
		const string text = "x;key=value;rest";

		Assert.Equal ("value", text.SubString (";key=", ";"));
		// An empty pre matches at the start and a null post takes the rest. A pre or post that is
		// not found gives an empty string.
		Assert.Equal ("x", text.SubString ("", ";"));
		Assert.Equal ("value;rest", text.SubString ("key=", null));
		Assert.Equal ("", text.SubString ("missing", ";"));
		Assert.Equal ("", text.SubString ("key=", "missing"));
	}

	[Fact]
	public void ExtensionMethods_Lists_ShuffleSubListIdentical ()
	{
		var items = Enumerable.Range (0, 50).ToList ();

		items.Shuffle ();

		// This fails only if the shuffle happens to leave all 50 items in their original order.
		Assert.NotEqual (Enumerable.Range (0, 50), items);
		Assert.Equal (Enumerable.Range (0, 50), items.OrderBy (i => i));

		IList<int> numbers = new List<int> { 5, 6, 7, 8, 9 };
		Assert.Equal (new[] { 6, 7, 8 }, numbers.SubList (1, 3));
		Assert.True (numbers.Identical (new List<int> { 5, 6, 7, 8, 9 }));
		// Identical needs the same length and the same item at each position.
		Assert.False (numbers.Identical (new List<int> { 5, 6, 7, 8 }));
		Assert.False (numbers.Identical (new List<int> { 5, 6, 0, 8, 9 }));
	}

	[Fact]
	public void ExtensionMethods_RectHelpers ()
	{
		// Called as static methods: Rect has its own Size property and Round method, which would hide them.
		var rect = new Rect (1.25, 2.75, 3.5, 4.5);

		Assert.Equal (new Point (1.25, 2.75), ExtensionMethods.Position (rect));
		Assert.Equal (new Size (3.5, 4.5), ExtensionMethods.Size (rect));
		// Inflate by 1 moves each edge out by 1: 1.25 - 1 = 0.25, and width 3.5 + 2 = 5.5. Deflate
		// moves each edge in. Round expects 3.5 to become 4 and 4.5 to become 4, which is
		// round-half-to-even, the default of Math.Round.
		Assert.Equal (new Rect (0.25, 1.75, 5.5, 6.5), ExtensionMethods.Inflate (rect, 1));
		Assert.Equal (new Rect (2.25, 3.75, 1.5, 2.5), ExtensionMethods.Deflate (rect, 1));
		Assert.Equal (new Rect (1, 2, 3, 4), ExtensionMethods.Floor (rect));
		Assert.Equal (new Rect (2, 3, 4, 5), ExtensionMethods.Ceiling (rect));
		Assert.Equal (new Rect (1, 3, 4, 4), ExtensionMethods.Round (rect));
	}

	[Fact]
	public void JsonUtil_RoundTripsADataContract ()
	{
		var saved = new Saved { Name = "Zoo — Löwe 🦁", Stars = 3, Levels = new List<int> { 1, 2, 5 } };

		var json = JsonUtil.Serialize (saved);
		var loaded = JsonUtil.Deserialize<Saved> (json);

		// The member name appears exactly as declared, with no space around the colon.
		Assert.Contains ("\"Stars\":3", json);
		Assert.Equal ((saved.Name, saved.Stars), (loaded.Name, loaded.Stars));
		Assert.Equal (saved.Levels, loaded.Levels);
	}

	[Fact]
	public void ColorUtils_ColoursTheNestedTreeButNotAnExcludedView ()
	{
		var box = new BoxView ();
		var excluded = new BoxView ();
		var inner = new Grid { Children = { box, excluded } };
		var outer = new Grid { Children = { inner } };

		ColorUtils.SetRandomBackgroundColorsOnVisualTree (outer, new List<View> { excluded });

		// Colours reach the inner grid's children as well as the grids themselves.
		Assert.All (new View[] { outer, inner, box }, view => Assert.NotNull (view.BackgroundColor));
		Assert.Null (excluded.BackgroundColor);
	}
}
