using System.Reflection;
using TouchGame.Game;
using TouchGame.Host;
using TouchGame.UI.Common.Controls;
using GameBase = TouchGame.Game.Game;

namespace TouchGame.Tests.Screens;

// The screens' jobs, driven as a user would through the app as the host starts it (stubs/Host/Device): taps, drags
// and time on the virtual clock; what shows is read through Visible(), saved progress through LevelInfoManager.
public class ScreenTests : IDisposable
{
	/// <summary>
	/// The first category and its first game, which the tests open.
	/// </summary>
	static readonly Category ColorsCategory = GameBase.Categories[0];
	static readonly GameBase FirstGame = ColorsCategory.Games[0];

	/// <summary>
	/// xUnit makes a new instance for each test, so each test gets its own directory and Dispose.
	/// </summary>
	readonly string _directory = Path.Combine (Path.GetTempPath (), "ScreenTests-" + Guid.NewGuid ().ToString ("N"));
	readonly TextWriter _oldOut = Console.Out;
	readonly Device _device;

	// The clock is shared: what earlier tests left runs out first, on their app. Then the app starts with fresh
	// Preferences (so the rating alert doesn't come: it asks on the sixth start) and no progress.
	public ScreenTests ()
	{
		Dispatcher.Current.Advance (TimeSpan.FromMinutes (1));
		Console.SetOut (new StringWriter ());
		// The path is set before clearing, so the clear writes to this test's file, not the last
		// test's.
		Preferences.FilePath = Path.Combine (_directory, "preferences.json");
		LevelInfoManager.Instance.ClearProgress ();
		// The app starts last, after Preferences and progress are fresh.
		_device = new Device ();
	}

	public void Dispose ()
	{
		Console.SetOut (_oldOut);
		if (Directory.Exists (_directory))
			Directory.Delete (_directory, true);
	}

	[Fact]
	public void Start_ShowsTheElevenCategoriesWithNoProgress ()
	{
		Assert.Equal (11, GameBase.Categories.Count);
		Assert.Equal (GameBase.Categories.Select (category => (category.Name, "Completed 0", "stars-0")), Items ());
	}

	[Fact]
	public void TappingACategory_ListsItsGames ()
	{
		var shapes = GameBase.Categories[1];

		Assert.True (_device.Tap (shapes.Name));

		Assert.Equal (shapes.Games.Select (game => (game.Name, "Completed 0", "stars-0")), Items ());
	}

	[Fact]
	public void AGame_ListsItsLevels_TheSecondLocked_AndTappingItOpensNothing ()
	{
		_device.Tap (ColorsCategory.Name);
		Assert.True (_device.Tap (FirstGame.Name));

		Assert.Equal (Enumerable.Range (1, FirstGame.LevelIds.Count).Select (n => n.ToString ()), Shown<Label> ().Where (l => l.StyleId == "_levelNumberLabel").Select (l => l.Text));
		// Level 2 stays locked until level 1 is finished.
		Assert.False (ShowsLock (LevelItem ("1")));
		Assert.True (ShowsLock (LevelItem ("2")));

		// The tap finds "2" but opens no board.
		Assert.True (_device.Tap ("2"));
		Assert.Empty (Shown<Board> ());
		Assert.NotNull (LevelItem ("2"));
	}

	[Fact]
	public void TheFirstLevel_StartsABoardWithItsPieces_OnAWhiteScreen ()
	{
		OpenFirstLevel ();

		var (board, bounds) = Board ();
		// The innermost shown element around the board gives the background.
		Assert.Equal (Colors.White, Screen ().Single (item => item.Element == board).Path.Last ().BackgroundColor);
		var pieces = Within (board).OfType<PieceWrapperControl> ().ToList ();
		Assert.NotEmpty (pieces);
		Assert.Contains (Within (board).OfType<Label> (), label => label.Text == "?");
		Assert.All (pieces, piece => Assert.True (bounds.Contains (BoundsOf (piece)), $"piece at {BoundsOf (piece)} outside the board {bounds}"));
	}

	[Fact]
	public void FinishingALevel_SavesItsStars_CountsThemOneASecond_ThenNextOpensTheSecondLevel ()
	{
		OpenFirstLevel ();

		FinishShownLevel ();

		var saved = LevelInfoManager.Instance.GetLevelInfo (FirstGame.LevelIds[0]);
		// With no mistakes a level is worth five stars, and this is its first completion.
		Assert.Equal ((5, 1), (saved.Stars, saved.CompletedCount));
		var panel = Shown<LevelCompleteControl> ().Single ();
		Assert.Equal ("stars-0", StarsShown (panel));
		// Tap finds the button but nothing happens while the stars are still counting.
		Assert.True (_device.Tap ("button-next.png"));   // not yet: its buttons come after the stars
		Assert.Single (Shown<LevelCompleteControl> ());
		for (int stars = 1; stars <= 5; stars++) {
			// One star a second: the count is unchanged at 999 ms and goes up at 1000 ms.
			_device.Wait (999);
			Assert.Equal ($"stars-{stars - 1}", StarsShown (panel));
			_device.Wait (1);
			Assert.Equal ($"stars-{stars}", StarsShown (panel));
		}
		Assert.Equal (0, ButtonOpacity ("button-next"));
		// The buttons are still at opacity 0 after the fifth star and fully shown 600 ms later.
		_device.Wait (600);
		Assert.Equal (new[] { 1.0, 1, 1 }, new[] { "button-menu", "button-retry", "button-next" }.Select (ButtonOpacity));

		Assert.True (_device.Tap ("button-next.png"));

		Assert.Empty (Shown<LevelCompleteControl> ());
		Assert.Equal (FirstGame.LevelIds[1], Board ().Board.LevelId);
		FinishShownLevel (wrongDrops: 1);
		// One wrong drop costs one star: 5 → 4.
		Assert.Equal (4, LevelInfoManager.Instance.GetLevelInfo (FirstGame.LevelIds[1]).Stars);
		// Four stars at one a second finish within five seconds.
		_device.Wait (5000);
		Assert.Equal ("stars-4", StarsShown (Shown<LevelCompleteControl> ().Single ()));
	}

	[Fact]
	public void Back_ReturnsThroughTheMenus_WhichShowTheNewProgress ()
	{
		OpenFirstLevel ();
		FinishShownLevel ();
		// Five stars plus the 600 ms button fade.
		_device.Wait (6000);

		Assert.True (_device.Tap ("button-back.png"));
		Assert.Equal ("stars-5", StarsShown (LevelItem ("1")));
		// Finishing level 1 unlocks level 2.
		Assert.False (ShowsLock (LevelItem ("2")));

		Assert.True (_device.Tap ("button-back.png"));
		Assert.Equal ((FirstGame.Name, "Completed 1", "stars-1"), Items ()[0]);

		Assert.True (_device.Tap ("button-back.png"));
		Assert.Equal ((ColorsCategory.Name, "Completed 1", "stars-1"), Items ()[0]);
	}

	[Fact]
	public void ClearProgress_EmptiesIt ()
	{
		OpenFirstLevel ();
		FinishShownLevel ();
		_device.Wait (6000);
		for (int i = 0; i < 3; i++)
			_device.Tap ("button-back.png");
		Assert.Equal ((ColorsCategory.Name, "Completed 1", "stars-1"), Items ()[0]);

		Assert.True (_device.Tap ("Clear Progress"));

		Assert.Equal ((ColorsCategory.Name, "Completed 0", "stars-0"), Items ()[0]);
		Assert.Equal (0, LevelInfoManager.Instance.GetLevelInfo (FirstGame.LevelIds[0]).CompletedCount);
	}

	void OpenFirstLevel ()
	{
		_device.Tap (ColorsCategory.Name);
		_device.Tap (FirstGame.Name);
		Assert.True (_device.Tap ("1"));
	}

	// Drags pieces of the shown level as a child would: first `wrongDrops` times one onto a "?" target that does
	// not accept it (it goes back), then each target's piece onto it. The piece/target mapping is the Board's.
	void FinishShownLevel (int wrongDrops = 0)
	{
		var (board, bounds) = Board ();
		// Reads the private `_level` field by reflection: renaming it breaks these tests.
		var level = (Level)typeof (Board).GetField ("_level", BindingFlags.NonPublic | BindingFlags.Instance).GetValue (board);
		// PixelBounds are relative to the board, so they are offset by the board's window
		// position.
		Point Center (Piece piece) => ((PieceWrapperControl)piece.PieceControl.Tag).PixelBounds.Offset (bounds.X, bounds.Y).Center;
		var targets = level.Pieces.Where (piece => piece.Behaviour == Behaviour.SnapTarget).ToList ();
		var pieces = level.Pieces.Where (piece => piece.Behaviour == Behaviour.Draggable).ToList ();
		for (int i = 0; i < wrongDrops; i++) {
			_device.Drag (Center (pieces.First (piece => !targets[0].ValidSnapPieces.Contains (piece.Id))), Center (targets[0]));
			// Lets the rejected piece get home before the next drag.
			_device.Wait (600);
		}
		foreach (var target in targets) {
			var piece = pieces.First (piece => target.ValidSnapPieces.Contains (piece.Id));
			// Removed once used, so two targets that accept the same piece don't both take it.
			pieces.Remove (piece);
			_device.Drag (Center (piece), Center (target));
		}
	}

	(Board Board, Rect Bounds) Board ()
	{
		// Exactly one board may be shown.
		var (element, bounds, _) = _device.Visible ().Single (item => item.Element is Board);
		return ((Board)element, bounds);
	}

	// What shows, each element with its window bounds and the shown elements it lies in, from Visible()'s tree
	// order and depths (not Element.Parent: the stand-in leaves the root of XAML-built content without a parent).
	List<(VisualElement Element, Rect Bounds, VisualElement[] Path)> Screen ()
	{
		var screen = new List<(VisualElement, Rect, VisualElement[])> ();
		var path = new List<VisualElement> ();
		foreach (var (element, bounds, depth) in _device.Visible ()) {
			// Trims the path to the elements at smaller depths, which are the ones this element
			// lies in.
			path.RemoveRange (depth, path.Count - depth);
			screen.Add ((element, bounds, path.ToArray ()));
			path.Add (element);
		}
		return screen;
	}

	IEnumerable<T> Shown<T> () => _device.Visible ().Select (item => item.Element).OfType<T> ();

	Rect BoundsOf (VisualElement element) => _device.Visible ().First (item => item.Element == element).Bounds;

	IEnumerable<VisualElement> Within (VisualElement container)
		=> Screen ().Where (item => item.Path.Contains (container)).Select (item => item.Element);

	/// <summary>
	/// The part before the last '.', e.g. "stars-3.png" gives "stars-3". Null for anything that
	/// isn't an image with a source.
	/// </summary>
	static string Source (VisualElement element) => (element as Image)?.Source?.ToString ().Split ('.')[^2];

	// The topmost stars image in the container (StarsControl stacks the new image over the old one).
	string StarsShown (VisualElement container) => Within (container).Select (Source).Last (source => source?.StartsWith ("stars-") == true);

	// What a menu lists: each CategoryOrGameItem's name, progress and stars.
	List<(string, string, string)> Items ()
		=> Shown<CategoryOrGameItem> ().Select (item => (
			Within (item).OfType<Label> ().Single (l => l.StyleId == "_nameLabel").Text,
			Within (item).OfType<Label> ().Single (l => l.StyleId == "_progressLabel").Text,
			StarsShown (item))).ToList ();

	LevelItem LevelItem (string number)
		=> Shown<LevelItem> ().Single (item => Within (item).OfType<Label> ().Any (l => l.StyleId == "_levelNumberLabel" && l.Text == number));

	bool ShowsLock (LevelItem item) => Within (item).Any (element => Source (element) == "lock");

	// How opaque the shown button image is: its opacity times that of everything it lies in (the buttons fade in).
	double ButtonOpacity (string button)
	{
		var (image, _, path) = Screen ().Single (item => Source (item.Element) == button);
		// Multiplies the opacities along the path, e.g. 1 under a 0.5 panel gives 0.5.
		return path.Aggregate (image.Opacity, (opacity, element) => opacity * element.Opacity);
	}
}
