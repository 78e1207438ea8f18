/*
 * Board is tested as GameView uses it: a board sized like the 1280x720 window is handed a game,
 * wrapped in RecordingGame so the test can see the Level the board asked for, and is played only
 * through Touch calls. Pieces are found and hit through the wrapper control stored in each
 * PieceControl.Tag: PixelBounds for where to touch, and the AbsoluteLayout bounds for where a
 * piece is shown while it animates. One test walks every level of every game and solves each one,
 * using a backtracking match of draggables to targets. The others check right and wrong drops,
 * level navigation, building pieces that waits until the board has a size, and a sound piece. Time
 * moves only through the shared clock.
 */
using MR.Gestures;
using TouchGame.Game;
using TouchGame.Game.Games;
using TouchGame.Game.Pieces;
using GameBase = TouchGame.Game.Game;
using GestureGrid = MR.Gestures.Grid;

namespace TouchGame.Tests.GameTests;

// The board and the games as the app joins them (GameView): the board is handed a game and a level, builds its
// pieces at its size, and is played through its own gesture events.
public class BoardTests
{
	// Hands the board the real game and remembers the level the board asked it for.
	sealed class RecordingGame : GameBase
	{
		/// <summary>
		/// The real game: every member forwards to it.
		/// </summary>
		readonly GameBase _game;

		public RecordingGame (GameBase game) => _game = game;

		public Level Level { get; private set; }

		public override Guid Id => _game.Id;
		public override string Name => _game.Name;
		public override List<Guid> LevelIds { get => _game.LevelIds; set => _game.LevelIds = value; }
		public override string GameImageSource => _game.GameImageSource;
		public override string GetLevelImageSource (Guid levelId) => _game.GetLevelImageSource (levelId);
		/// <summary>
		/// The assignment both stores and returns the level, so Level is always the one the board
		/// asked for most recently. It changes whenever the board builds a level again, as on
		/// replay or resize.
		/// </summary>
		public override Level GetLevel (Guid levelId) => Level = _game.GetLevel (levelId);
	}

	static Dispatcher Clock => Dispatcher.Current;

	// The board as GameView lays it out in a 1280x720 window (the whole window, under its header), with the sounds App preloads.
	// The clock is shared: run what earlier tests left on it first.
	static Board NewBoard (bool laidOut = true)
	{
		Clock.Advance (TimeSpan.FromMinutes (1));
		App.WindowSize = new Size (1280, 720);
		TouchGame.Utils.SoundPlayer.Preload ();
		var board = new Board ();
		// With laidOut false the board has no size yet, which the deferred-build test needs.
		if (laidOut)
			board.Layout (new Rect (0, 0, 1280, 720));
		return board;
	}

	static PieceWrapperControl Wrapper (Piece piece) => (PieceWrapperControl)piece.PieceControl.Tag;

	static Point Centre (Piece piece) => Wrapper (piece).PixelBounds.Center;

	/// <summary>
	/// This is the position given in the layout bounds, which moves during animations. PixelBounds
	/// is used for hit testing.
	/// </summary>
	static Point Shown (Piece piece) => Microsoft.Maui.Controls.AbsoluteLayout.GetLayoutBounds (Wrapper (piece)).Location;

	static List<Piece> With (Level level, Behaviour behaviour) => level.Pieces.Where (p => p.Behaviour == behaviour).ToList ();

	// The touches of a finger dragging from one point of the board to another.
	static void Drag (Board board, Point from, Point to)
	{
		// A single Move jumps straight to the target, and the drop happens where the finger goes
		// up.
		board.Touch (TouchKind.Down, from);
		board.Touch (TouchKind.Move, to);
		board.Touch (TouchKind.Up, to);
	}

	// For each target, a draggable piece of its own that it accepts; null when there is no such choice.
	static List<Piece> Match (List<Piece> targets, List<Piece> draggables, List<Piece> chosen)
	{
		// Backtracking: target number chosen.Count gets an unused draggable it accepts, the rest
		// are matched recursively, and the choice is undone if they fail. Trying pieces in order
		// alone is not enough: if A accepts p or q and B only p, taking p for A leaves B nothing,
		// while q for A then p for B works. On success the same list instance is returned.
		if (chosen.Count == targets.Count)
			return chosen;
		foreach (var piece in draggables.Where (p => targets[chosen.Count].ValidSnapPieces.Contains (p.Id) && !chosen.Contains (p))) {
			chosen.Add (piece);
			if (Match (targets, draggables, chosen) != null)
				return chosen;
			chosen.RemoveAt (chosen.Count - 1);
		}
		return null;
	}

	[Fact]
	public void EveryLevelOfEveryGame_BuildsItsPiecesInsideTheBoard_AndCanBeFinished ()
	{
		var board = NewBoard ();
		// One pixel of margin on each side allows for rounding.
		var inside = new Rect (-1, -1, board.Width + 2, board.Height + 2);
		int completions = 0;
		board.LevelComplete += (sender, e) => completions++;
		var oldOut = Console.Out;
		Console.SetOut (TextWriter.Null);
		try {
			foreach (var category in GameBase.Categories)
				foreach (var real in category.Games)
					for (int index = 0; index < real.LevelIds.Count; index++) {
						var where = $"{category.Name} / {real.Name} ({real.GetType ().Name}) / level {index + 1}";
						var game = new RecordingGame (real);
						// The board gets the level by calling GetLevel, so game.Level is the level
						// now on the board.
						board.SetGame (game, real.LevelIds[index]);
						var level = game.Level;
						Assert.True (level?.Pieces.Count > 0, $"{where}: no pieces");
						Assert.True (board.LevelNumber == index && board.LevelId == real.LevelIds[index], $"{where}: the board is on level index {board.LevelNumber} ({board.LevelId}), not {index}");
						foreach (var piece in level.Pieces)
							Assert.True (inside.Contains (Wrapper (piece).PixelBounds),
								$"{where}: {piece.Behaviour} {piece.GetType ().Name} '{piece.Id}' at {Wrapper (piece).PixelBounds} is outside the {board.Width}x{board.Height} board");

						var targets = With (level, Behaviour.SnapTarget);
						var drops = Match (targets, With (level, Behaviour.Draggable), new List<Piece> ());
						Assert.True (targets.Count > 0 && drops != null, $"{where}: no draggable piece of its own for each of the {targets.Count} targets");
						// The handler stays subscribed across levels, so the count starts again
						// for each level.
						completions = 0;
						for (int i = 0; i < targets.Count; i++) {
							Drag (board, Centre (drops[i]), Centre (targets[i]));
							// After i + 1 of n drops, progress is (i + 1)/n; with 3 targets that
							// is 1/3, 2/3, 1. LevelComplete must be raised exactly once, on the
							// last drop.
							Assert.True (board.Progress == (i + 1.0) / targets.Count && board.Mistakes == 0 && completions == (i == targets.Count - 1 ? 1 : 0),
								$"{where}: after dropping '{drops[i].Id}' on target {i + 1} of {targets.Count}: progress {board.Progress}, mistakes {board.Mistakes}, completions {completions}");
						}
						// Lets this level's animations and completion finish before the next
						// SetGame.
						Clock.Advance (TimeSpan.FromSeconds (10));
					}
		}
		finally {
			Console.SetOut (oldOut);
		}
	}

	[Fact]
	public void RightDropSnapsAndRaisesProgress_WrongDropGoesBackAndCountsAMistake ()
	{
		var game = new RecordingGame (new ColorMatch1Game ());
		var board = NewBoard ();
		board.SetGame (game, game.LevelIds[0]);
		var targets = With (game.Level, Behaviour.SnapTarget);
		var target = targets[0];
		var right = With (game.Level, Behaviour.Draggable).First (p => target.ValidSnapPieces.Contains (p.Id));
		// Level 0 of ColorMatch1 needs a draggable that target 0 accepts and one it does not;
		// First throws otherwise.
		var wrong = With (game.Level, Behaviour.Draggable).First (p => !target.ValidSnapPieces.Contains (p.Id));
		var home = Shown (wrong);
		var progress = new List<double> ();
		board.ProgressInfoChanged += (sender, e) => progress.Add (board.Progress);

		Drag (board, Centre (wrong), Centre (target));
		Assert.Equal (1, board.Mistakes);
		// 250 ms in, the wrong piece is still moving back; by 550 ms it is home.
		Clock.Advance (TimeSpan.FromMilliseconds (250));
		Assert.NotEqual (home, Shown (wrong));
		Clock.Advance (TimeSpan.FromMilliseconds (300));
		Assert.Equal (home, Shown (wrong));

		// Dropped away from every target, it goes back too, but that is no mistake.
		Drag (board, Centre (wrong), new Point (board.Width / 2, 1));
		Clock.Advance (TimeSpan.FromMilliseconds (550));
		Assert.Equal (home, Shown (wrong));
		Assert.Equal (1, board.Mistakes);
		Assert.Empty (progress);

		// On its way back a piece can't be taken: the touch moves nothing, and it ends where it belongs.
		var rightHome = Shown (right);
		Drag (board, Centre (right), new Point (board.Width / 2, 1));
		Clock.Advance (TimeSpan.FromMilliseconds (250));
		// This drag starts 250 ms into the return animation of the right piece.
		Drag (board, Centre (right), Centre (target));
		Clock.Advance (TimeSpan.FromMilliseconds (300));
		Assert.Equal ((rightHome, 0.0), (Shown (right), board.Progress));

		Drag (board, Centre (right), Centre (target));
		Clock.Advance (TimeSpan.FromSeconds (1));
		// A piece snapped to a target takes the target's own position, and progress rises by one
		// share.
		Assert.Equal (Wrapper (target).PixelBounds.Location, Shown (right));
		Assert.Equal (new[] { 1.0 / targets.Count }, progress);

		// A snapped piece stays where it is (its old place no longer picks it up), and its target takes no other piece.
		Drag (board, Centre (right), Centre (targets[1]));
		Drag (board, Centre (wrong), Centre (target));
		Clock.Advance (TimeSpan.FromSeconds (1));
		// The wrong piece dropped on the filled target goes home without adding a second mistake.
		Assert.Equal ((Wrapper (target).PixelBounds.Location, home, 1), (Shown (right), Shown (wrong), board.Mistakes));
		Assert.Single (progress);
	}

	[Fact]
	public void NextPrevAndReplayLevel_MoveAsTheirNamesSay ()
	{
		var game = new RecordingGame (new ColorMatch1Game ());
		var board = NewBoard ();
		int last = game.LevelIds.Count - 1;
		// HasNextLevel is false only on the last level. The children must be exactly the wrappers
		// of the most recently requested level, and both counters start again from zero.
		void AssertOn (int number)
		{
			Assert.Equal ((number, game.LevelIds[number], number < last), (board.LevelNumber, board.LevelId, board.HasNextLevel));
			Assert.Equal (game.Level.Pieces.Select (Wrapper), board.Children);
			Assert.Equal ((0, 0.0), (board.Mistakes, board.Progress));
		}

		// Starting on the second-to-last level lets NextLevel be tried at the end of the list.
		board.SetGame (game, game.LevelIds[last - 1]);
		var target = With (game.Level, Behaviour.SnapTarget)[0];
		var draggables = With (game.Level, Behaviour.Draggable);
		Drag (board, Centre (draggables.First (p => !target.ValidSnapPieces.Contains (p.Id))), Centre (target));
		// One wrong drop and one right drop, so the replay has a mistake and progress to reset.
		Drag (board, Centre (draggables.First (p => target.ValidSnapPieces.Contains (p.Id))), Centre (target));
		Assert.Equal (1, board.Mistakes);
		var played = game.Level;
		board.ReplayLevel ();
		AssertOn (last - 1);
		// Replay asks the game again, so a new Level object is built.
		Assert.NotSame (played, game.Level);

		board.NextLevel ();
		AssertOn (last);
		// NextLevel on the last level and PrevLevel on the first both stay where they are.
		board.NextLevel ();
		AssertOn (last);
		board.PrevLevel ();
		AssertOn (last - 1);

		board.SetGame (game, game.LevelIds[0]);
		board.PrevLevel ();
		AssertOn (0);
	}

	[Fact]
	public void ABoardGivenALevelBeforeItHasASize_BuildsThePiecesWhenLaidOut_AndRebuildsThemWhenResized ()
	{
		var game = new RecordingGame (new ColorMatch1Game ());
		var board = NewBoard (laidOut: false);
		// Index 5 requires ColorMatch1 to have at least six levels.
		board.SetGame (game, game.LevelIds[5]);
		// The board has no size yet, so no pieces are built.
		Assert.Empty (board.Children);

		board.Layout (new Rect (0, 0, 1280, 720));
		Assert.Equal (game.Level.Pieces.Select (Wrapper), board.Children);

		var before = game.Level;
		// Resizing builds the same level again at the new size, with its pieces inside 800x400
		// plus a one-pixel margin.
		board.Layout (new Rect (0, 0, 800, 400));
		Assert.NotSame (before, game.Level);
		Assert.Equal (5, board.LevelNumber);
		Assert.Equal (game.Level.Pieces.Select (Wrapper), board.Children);
		Assert.All (game.Level.Pieces, piece => Assert.True (new Rect (-1, -1, 802, 402).Contains (Wrapper (piece).PixelBounds)));
	}

	[Fact]
	public void ASoundPiece_PlaysItsSoundWhenTouched_AndItsSpeakerPulsesUntilTheSoundHasEnded ()
	{
		var game = new RecordingGame (new SoundAnimals1Game ());
		var board = NewBoard ();
		board.SetGame (game, game.LevelIds[0]);
		var piece = game.Level.Pieces.OfType<SoundPiece> ().Single ();
		// The wrapper's Content is the grid that takes touches; the speaker is the image inside
		// the first child grid of PieceControl.
		var touchArea = (GestureGrid)Wrapper (piece).Content;
		var speaker = (Image)((GestureGrid)piece.PieceControl.Children[0]).Children[0];
		var oldOut = Console.Out;
		var console = new StringWriter ();
		Console.SetOut (console);
		try {
			touchArea.Touch (TouchKind.Down, new Point (10, 10));
		}
		finally {
			Console.SetOut (oldOut);
		}

		var played = System.Text.RegularExpressions.Regex.Match (console.ToString (), @"^\[audio\] play (\d+) ms at volume 0.5\b");
		Assert.True (played.Success, $"no sound played: '{console}'");
		Clock.Advance (TimeSpan.FromMilliseconds (150));
		// 150 ms in, the speaker is pulsing above its normal scale.
		Assert.True (speaker.Scale > 1.1, $"scale {speaker.Scale}");
		Clock.Advance (TimeSpan.FromMilliseconds (int.Parse (played.Groups[1].Value) + 1000));
		Assert.Equal (1.0, speaker.Scale);
	}
}
