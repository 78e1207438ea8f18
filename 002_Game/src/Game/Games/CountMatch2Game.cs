using System.Collections;

using Common.Utils;

using TouchGame.Game.Pieces;

namespace TouchGame.Game.Games;

class CountMatch2Game : Game
{
	public CountMatch2Game()
	{
		// Builds twenty dice levels. A full row of ten slots for counts 0 to 9 shows a fixed die
		// in most slots and a "?" snap target in slots chosen at random. Ten draggable dice lie
		// below. GetLevel derives how many slots are hidden and whether the draggable dice are
		// shuffled. BuildLevelPieces reuses CountMatch1Game.ResolveDiceImageSource for every
		// image.
		LevelIds = GenerateLevelIds(20);
	}

	public override Guid Id
	{
		get
		{
			return new Guid("37879300-65AF-4C38-9EEE-BD3C32FA0600");
		}
	}

	public override string Name
	{
		get
		{
			return AppResources.Game_CountMatch2;
		}
	}

	public override List<Guid> LevelIds { get; set; }
	public override string GameImageSource => "TouchGame.Game.Games.NumbersCategoryAssets.Numbers2GameImage.png";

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
		// Pairs of levels share a hidden count of levelIndex / 2 + 1, from 1 to 10. The odd index
		// in each pair shuffles the draggable dice. Level 5, for example, gives 3 hidden slots
		// with shuffled dice.
		var targetPieceCount = (levelIndex / 2) + 1;
		var shuffleDragPieces = levelIndex % 2 == 1;
		level.Pieces.AddRange(BuildLevelPieces(targetPieceCount, shuffleDragPieces));
		return level;
	}

	public static IEnumerable<Piece> BuildLevelPieces(int targetPieceCount, bool shuffleDragPieces)
    {
        // GetRandomValues takes a list of objects, so TheCounts is boxed going in and cast back to
        // int. The values it returns are the counts whose slots become "?" targets.
        var countIndexes = Game.GetRandomValues(TheCounts.Cast<object>().ToList(), targetPieceCount, true).Cast<int>().ToList();

		var resultPieces = new List<Piece>();

		var snapPieces = new List<Piece>();
		// Slot i always stands for count i, so the row stays in order 0 to 9. Only whether the
		// slot is hidden depends on countIndexes.
		for (var i = 0; i < 10; i++)
        {
			if (countIndexes.Contains(i))
			{
				// A hidden slot accepts only the draggable die with Id i, the die whose count
				// belongs in that position.
				var hiddenSnapPiece = new TextPiece
				{
					Behaviour = Behaviour.SnapTarget,
					Text = "?",
					ValidSnapPieces = new List<string>
					{
						$"{i}",
					},
				};
				snapPieces.Add(hiddenSnapPiece);
			}
			else
			{
				var dicePiece = new ImagePiece();
				dicePiece.ImageSource = CountMatch1Game.ResolveDiceImageSource(i);
				dicePiece.BackgroundColor = Colors.LightGray;
				dicePiece.ShowBorder = false;
				dicePiece.Behaviour = Behaviour.Fixed;
				dicePiece.Id = $"{i}";
				snapPieces.Add(dicePiece);
			}
        }

        var dragPieces = new List<Piece>();
        for (var i = 0; i < 10; i++)
        {
            var piece = new ImagePiece();
            piece.ImageSource = CountMatch1Game.ResolveDiceImageSource(i);
            piece.BackgroundColor = Colors.White;
            piece.ShowBorder = false;
            piece.Behaviour = Behaviour.Draggable;
            piece.Id = $"{i}";
            dragPieces.Add(piece);
        }
        // Unshuffled, the draggable dice lie in order 0 to 9, directly matching the slot row
        // above.
        if (shuffleDragPieces)
        {
            dragPieces.Shuffle();
        }

        ArrangePiecesStretch(snapPieces, 10, 0.5, true, 0.2, 0, 1);
        ArrangePiecesStretch(dragPieces.SubList(0, Math.Min(dragPieces.Count, 10)), 10, 0.5, true, 0.8, 0, 1);

        resultPieces.AddRange(snapPieces);
        resultPieces.AddRange(dragPieces);
		return resultPieces;
    }

    /// <summary>
    /// Source of the values offered to GetRandomValues. It is a public static array that can be
    /// changed, so any change affects every level built afterwards.
    /// </summary>
    public static int[] TheCounts = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
}
