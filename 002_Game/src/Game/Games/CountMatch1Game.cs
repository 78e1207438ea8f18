/*
 * Builds sixteen dice-count levels. Each level has a fixed row of dice images counting up or down,
 * a row of "?" snap targets below it, and a row of ten shuffled draggable dice showing 0 to 9.
 * Each target accepts only the draggable die whose Id equals the die above it. GetLevel turns a
 * level index into a row length and direction. BuildLevelPieces and ResolveDiceImageSource are
 * static and public, so other games can share them.
 */
using System.Collections;

using Common.Utils;

using TouchGame.Game.Pieces;

namespace TouchGame.Game.Games;

class CountMatch1Game : Game
{
	public CountMatch1Game()
	{
		// Sixteen levels: indexes 0 to 7 count upward, and indexes 8 to 15 repeat the same lengths
		// counting downward.
		LevelIds = GenerateLevelIds(16);
	}

	public override Guid Id
	{
		get
		{
			return new Guid("3D1CCE12-7DA4-462C-B3B7-AF5F98110400");
		}
	}

	public override string Name
	{
		get
		{
			return AppResources.Game_CountMatch1;
		}
	}

	public override List<Guid> LevelIds { get; set; }
	public override string GameImageSource => "TouchGame.Game.Games.NumbersCategoryAssets.Numbers1GameImage.png";

	public override string? GetLevelImageSource(Guid levelId)
	{
		return null;
	}

	public override Level? GetLevel(Guid levelId)
	{
		var levelIndex = LevelIds.FindIndex(id => id == levelId);
        if (levelIndex == -1)
        {
            return null;
        }

		var level = new Level(levelId, levelIndex);
		// The row length is levelIndex + 3 for the first half and levelIndex - 5 for the second,
		// so both halves run from 3 to 10 pieces. Level 0 shows dice 0, 1 and 2. Level 8 shows 9,
		// 8 and 7. Level 15 shows all ten from 9 down to 0.
		if (levelIndex < 8)
        {
            level.Pieces.AddRange(BuildLevelPieces(levelIndex + 3, false));
        }
        else
        {
            level.Pieces.AddRange(BuildLevelPieces(levelIndex + 3 - 8, true));
        }
		return level;
	}

	/// <summary>
	/// Maps a count from 0 to 9 to its dice image. Any other value, including negatives, falls back
	/// to the 0 image.
	/// </summary>
	public static string ResolveDiceImageSource(int diceCount)
	{
		switch (diceCount)
		{
			case 0:
				return "TouchGame.Game.Games.NumbersCategoryAssets.NumbersDice0.png";
			case 1:
				return "TouchGame.Game.Games.NumbersCategoryAssets.NumbersDice1.png";
			case 2:
				return "TouchGame.Game.Games.NumbersCategoryAssets.NumbersDice2.png";
			case 3:
				return "TouchGame.Game.Games.NumbersCategoryAssets.NumbersDice3.png";
			case 4:
				return "TouchGame.Game.Games.NumbersCategoryAssets.NumbersDice4.png";
			case 5:
				return "TouchGame.Game.Games.NumbersCategoryAssets.NumbersDice5.png";
			case 6:
				return "TouchGame.Game.Games.NumbersCategoryAssets.NumbersDice6.png";
			case 7:
				return "TouchGame.Game.Games.NumbersCategoryAssets.NumbersDice7.png";
			case 8:
				return "TouchGame.Game.Games.NumbersCategoryAssets.NumbersDice8.png";
			case 9:
				return "TouchGame.Game.Games.NumbersCategoryAssets.NumbersDice9.png";
			default:
				return "TouchGame.Game.Games.NumbersCategoryAssets.NumbersDice0.png";
		}
	}

	/// <summary>
	/// Builds targetPieceCount fixed dice, the same number of "?" targets, and ten draggable dice,
	/// and returns them in that order. targetPieces[0] is read during layout, so at least one
	/// target piece is required.
	/// </summary>
	public static IEnumerable<Piece> BuildLevelPieces(int targetPieceCount, bool reverse)
    {
        var resultPieces = new List<Piece>();

        var targetPieces = new List<Piece>();
        for (var i = 0; i < targetPieceCount; i++)
        {
			// With reverse set, i = 0, 1, 2 gives dice 9, 8, 7. Counts above ten would go negative
			// here and show the 0 image.
			var diceCount = reverse ? 9 - i : i;
			var targetPiece = new ImagePiece();
            targetPiece.ImageSource = ResolveDiceImageSource(diceCount);
            targetPiece.BackgroundColor = Colors.LightGray;
            targetPiece.ShowBorder = false;
            targetPiece.Behaviour = Behaviour.Fixed;
            // The Id is the dice count as text. The matching question piece and draggable die use
            // the same string.
            targetPiece.Id = $"{diceCount}";
            targetPieces.Add(targetPiece);
        }
        var questionPieces = new List<Piece>();
        foreach (var targetPiece in targetPieces)
        {
            // Each question piece accepts only the die whose Id equals this target's Id, so every
            // slot has exactly one correct answer.
            var questionMarkPiece = new TextPiece
            {
                Behaviour = Behaviour.SnapTarget,
                Text = "?",
                ValidSnapPieces = new List<string>
                {
                    targetPiece.Id,
                },
            };
            questionPieces.Add(questionMarkPiece);
        }
        var dragPieces = new List<Piece>();
		// All ten dice are always offered, whatever the row length, so some of them never match
		// any target.
		for (var i = 0; i < 10; i++)
        {
            var piece = new ImagePiece();
            piece.ImageSource = ResolveDiceImageSource(i);
            piece.BackgroundColor = Colors.White;
            piece.ShowBorder = false;
            piece.Behaviour = Behaviour.Draggable;
            piece.Id = $"{i}";
            dragPieces.Add(piece);
        }
        dragPieces.Shuffle();

        ArrangePiecesStretch(targetPieces, 10, 0.5, true, 0.2, 0, 1);
        // The vertical position of this row is taken from the first target piece's height after
        // the target row has been arranged, so this call must stay after that one.
        ArrangePiecesStretch(questionPieces, 10, 0.5, true, 0.2 + (targetPieces[0].Size.Height * 1.2), 0, 1);
        ArrangePiecesStretch(dragPieces.SubList(0, Math.Min(dragPieces.Count, 10)), 10, 0.5, true, 0.8, 0, 1);
        
        resultPieces.AddRange(targetPieces);
        resultPieces.AddRange(questionPieces);
        resultPieces.AddRange(dragPieces);
		return resultPieces;
    }
}
