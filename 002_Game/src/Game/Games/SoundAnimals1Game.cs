/*
 * Builds listen-and-match levels: a fixed sound piece plays one name's .wav, a "?" target accepts
 * only that name's id, and draggable images offer the right picture among distinct distractors.
 * Level N uses name N of a list shuffled once per instance. BuildLevel and BuildLevelPieces are
 * static and take the names as an argument, so other sound games reuse them with their own lists.
 */
using Common.Utils;
using TouchGame.Game.Pieces;

namespace TouchGame.Game.Games;

internal class SoundAnimals1Game : Game
{
    public const string AssetsPrefix = "TouchGame.Game.Games.SoundsAssets.";

    private List<string> _soundNames = new() { "Dog", "Cat", "Cow", "Horse", "Sheep", "Pig", "Duck", "Rooster", "Donkey", "Goat" };

    public SoundAnimals1Game()
    {
        _soundNames.Shuffle();
        LevelIds = GenerateLevelIds(10);
    }

    public override Guid Id => new Guid("BFD21428-FAB7-49E0-927F-770C2FC5F700");

    public override string Name => AppResources.Game_SoundAnimals1;

    public override List<Guid> LevelIds { get; set; }

    public override string GameImageSource => AssetsPrefix + "SoundAnimals1GameImage.jpg";

    public override string GetLevelImageSource(Guid levelId)
    {
        return null;
    }

    public override Level GetLevel(Guid levelId)
    {
        return BuildLevel(levelId, LevelIds, _soundNames);
    }

    public static Level BuildLevel(Guid levelId, List<Guid> levelIds, List<string> soundNames)
    {
        if (!levelIds.Contains(levelId))
        {
            return null;
        }

        var levelIdx = levelIds.IndexOf(levelId);
        var level = new Level(levelId, levelIdx);

        // Levels 0 to 4 offer 3 images and later ones offer 5. The level index must stay below the
        // name count, which 10 ids for 10 names ensure.
        if (levelIdx < 5)
        {
            level.Pieces.AddRange(BuildLevelPieces(soundNames, soundNames[levelIdx], 3));
        }
        else
        {
            level.Pieces.AddRange(BuildLevelPieces(soundNames, soundNames[levelIdx], 5));
        }

        return level;
    }

    public static IEnumerable<Piece> BuildLevelPieces(List<string> soundNames, string heardSoundName, int dragPieceCount)
    {
        var dragSoundNames = new List<string> { heardSoundName };

        // Draws random names until enough are distinct. The loop ends only if the list holds at
        // least dragPieceCount distinct names.
        while (dragSoundNames.Count < dragPieceCount)
        {
            var selectedSoundName = soundNames[Random.Next(soundNames.Count)];
            if (!dragSoundNames.Contains(selectedSoundName))
            {
                dragSoundNames.Add(selectedSoundName);
            }
        }

        dragSoundNames.Shuffle();

        var pieces = new List<Piece>();

        Piece soundPiece = new SoundPiece
        {
            Behaviour = Behaviour.Fixed,
            SoundSource = AssetsPrefix + heardSoundName + ".wav"
        };
        soundPiece.Id = heardSoundName;
        var fixedPieces = new List<Piece> { soundPiece };

        var snapTargets = new List<Piece>
        {
            new TextPiece
            {
                Behaviour = Behaviour.SnapTarget,
                Text = "?",
                ValidSnapPieces = new List<string> { soundPiece.Id }
            }
        };

        var dragPieces = new List<Piece>();

        foreach (var dragSoundName in dragSoundNames)
        {
            Piece piece = new ImagePiece
            {
                Behaviour = Behaviour.Draggable,
                ImageSource = AssetsPrefix + dragSoundName + ".jpg"
            };
            // Image ids equal sound names, so only the image of the heard name matches the
            // target's ValidSnapPieces.
            piece.Id = dragSoundName;
            dragPieces.Add(piece);
        }

        ArrangePiecesStretch(fixedPieces, 5, 0.30, true, 0.2, 0, 1);

        // The fixed piece's Size is read after it is arranged, so the target is offset from 0.2 by
        // 1.2 times that height; a height of 0.25 gives 0.5.
        ArrangePiecesStretch(snapTargets, 5, 0.30, true, 0.2 + (fixedPieces[0].Size.Height * 1.2), 0, 1);

        ArrangePiecesStretch(dragPieces, 5, 0.30, true, 0.8, 0, 1);

        pieces.AddRange(fixedPieces);
        pieces.AddRange(snapTargets);
        pieces.AddRange(dragPieces);

        return pieces;
    }
}
