/*
 * Checks game rules with xUnit facts: Roman numeral conversion and numerals of a given length, the
 * level ids games generate, the pieces of a time level, piece cloning, and the star and completion
 * record. The record facts run inside CommonTests.WithFreshPreferences. They build managers
 * through Start, so a second manager plays a restart that reads back what the first saved. Info
 * turns a record into a (stars, completions) pair, so each check compares one tuple.
 */
using TouchGame.Game;
using TouchGame.Tests.CommonLibrary;
using TouchGame.Game.Games;
using TouchGame.Game.Pieces;
using TouchGame.Utils;
using GameBase = TouchGame.Game.Game;

namespace TouchGame.Tests.GameTests;

// The rules the games and the menus rest on: Roman numerals, level ids, pieces, and the stars and completions kept.
public class GameRulesTests
{
	[Fact]
	public void RomanNumerals_ConvertBothWays ()
	{
		// The pairs cover every subtractive form (IV, IX, XL, XC, CD, CM) and the top value 3999.
		var known = new (int, string)[] { (1, "I"), (4, "IV"), (9, "IX"), (14, "XIV"), (40, "XL"), (90, "XC"), (400, "CD"), (900, "CM"), (1994, "MCMXCIV"), (3999, "MMMCMXCIX") };
		foreach (var (number, roman) in known)
			Assert.Equal ((roman, number), (RomanNumerals.ToRoman (number), RomanNumerals.FromRoman (roman)));
		// Round trip over the whole range 1 to 3999; 0 and 4000, just outside it, must throw.
		for (int number = 1; number <= 3999; number++)
			Assert.Equal (number, RomanNumerals.FromRoman (RomanNumerals.ToRoman (number)));
		Assert.Throws<ArgumentOutOfRangeException> (() => RomanNumerals.ToRoman (0));
		Assert.Throws<ArgumentOutOfRangeException> (() => RomanNumerals.ToRoman (4000));
	}

	[Fact]
	public void RomanNumerals_OfALength ()
	{
		// Ascending values whose numerals have two letters, e.g. 2 is II, 4 is IV, 2000 is MM.
		Assert.Equal (new[] { 2, 4, 6, 9, 11, 15, 20, 40, 51, 55, 60, 90, 101, 105, 110, 150, 200, 400, 501, 505, 510, 550, 600, 900, 1001, 1005, 1010, 1050, 1100, 1500, 2000 },
			RomanNumerals.GetAllRomanNumeralsOfLength (2));
		// MMMDCCCLXXXVIII has 3+1+3+1+3+1+3 = 15 letters, and no other value in range reaches that
		// length.
		Assert.Equal (new[] { 3888 }, RomanNumerals.GetAllRomanNumeralsOfLength (15));
	}

	[Fact]
	public void GenerateLevelIds_NumbersTheLastTwoDigitsOfTheGameId_AndNoTwoLevelsOfAnyGamesShareAnId ()
	{
		// Three levels take the game id with its last two hex digits set to 01, 02 and 03.
		Assert.Equal (new[] { new Guid ("3C27C571-070A-4533-B0E9-1A0D1A332C01"), new Guid ("3C27C571-070A-4533-B0E9-1A0D1A332C02"), new Guid ("3C27C571-070A-4533-B0E9-1A0D1A332C03") },
			new ColorMatch1Game ().GenerateLevelIds (3));

		// Pairs each distinct id with its game's name and groups by id, so a clash fails as "id:
		// NameA & NameB".
		var shared = GameBase.Categories.SelectMany (category => category.Games)
			.SelectMany (game => game.LevelIds.Distinct ().Select (id => (id, game.Name)))
			.GroupBy (level => level.id).Where (group => group.Count () > 1)
			.Select (group => $"{group.Key}: {string.Join (" & ", group.Select (level => level.Name))}");
		Assert.Empty (shared);
		// Duplicates inside one game are hidden by the Distinct above, so they are checked here.
		Assert.All (GameBase.Categories.SelectMany (category => category.Games), game => Assert.Distinct (game.LevelIds));
	}

	[Fact]
	public void TheTimeGames_RandomLevels_OfferSixClocksToDrag_AmongThemEachTargetsTime ()
	{
		var game = new TimeMatch1Game ();
		var level = game.GetLevel (game.LevelIds[8]);
		var targets = level.Pieces.Where (piece => piece.Behaviour == Behaviour.SnapTarget).ToList ();
		var clocks = level.Pieces.Where (piece => piece.Behaviour == Behaviour.Draggable).Select (piece => piece.Id).ToList ();
		// Three snap targets and six distinct draggable ids.
		Assert.Equal ((3, 6), (targets.Count, clocks.Distinct ().Count ()));
		// Each target accepts exactly one piece, and that piece is among the draggables.
		Assert.All (targets, target => Assert.Contains (target.ValidSnapPieces.Single (), clocks));
	}

	[Fact]
	public void AClonedPiece_IsOfItsKind_AndKeepsItsBorder ()
	{
		var image = new ImagePiece { ShowBorder = false };
		Assert.False (((ImagePiece)image.Clone ()).ShowBorder);
		var jigsawTarget = new JigsawPuzzleTargetPiece ().Clone ();
		// Clone must keep the subclass, not fall back to a base piece, and keep the hidden border.
		Assert.Equal ((typeof (JigsawPuzzleTargetPiece), BorderStyle.Hidden), (jigsawTarget.GetType (), jigsawTarget.BorderStyle));
	}

	// A LevelInfoManager as the app makes one at its start: it reads Preferences once.
	static LevelInfoManager Start () => (LevelInfoManager)Activator.CreateInstance (typeof (LevelInfoManager), nonPublic: true);

	static (int, int) Info (LevelInfoManager manager, Guid levelId)
	{
		var info = manager.GetLevelInfo (levelId);
		return (info.Stars, info.CompletedCount);
	}

	[Fact]
	public void LevelInfoManager_KeepsTheBestStarsAndCountsCompletions_AndTheNextStartReadsThemBack ()
	{
		CommonTests.WithFreshPreferences (_ => {
			var first = Start ();
			var level = Guid.NewGuid ();
			var other = Guid.NewGuid ();
			// Stars 3, 5, 2 and then 1 on another level give (5, 3) and (1, 1): the best stars and
			// the count of completions.
			first.LevelCompleted (level, 3);
			first.LevelCompleted (level, 5);
			first.LevelCompleted (level, 2);
			first.LevelCompleted (other, 1);

			foreach (var manager in new[] { first, Start () }) {
				Assert.Equal ((5, 3), Info (manager, level));
				Assert.Equal ((1, 1), Info (manager, other));
				// A level never completed reads as (0, 0).
				Assert.Equal ((0, 0), Info (manager, Guid.NewGuid ()));
			}
		});
	}

	[Fact]
	public void LevelInfoManager_ClearProgress_EmptiesItNowAndAfterARestart ()
	{
		CommonTests.WithFreshPreferences (_ => {
			var level = Guid.NewGuid ();
			// One manager saves the record, a second clears it, and a third checks that the clear
			// was saved.
			Start ().LevelCompleted (level, 4);
			var manager = Start ();

			manager.ClearProgress ();

			Assert.Equal ((0, 0), Info (manager, level));
			Assert.Equal ((0, 0), Info (Start (), level));
		});
	}
}
