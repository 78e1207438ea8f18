/*
 * Builds the levels of a clock-matching game: fixed analog clocks showing whole hours sit above
 * "?" slots, and the player drags matching clocks from a row below onto them. GetLevel turns a
 * level's position in LevelIds into a layout. The number of target clocks grows from three to six,
 * first over the hours from 1:00, then over the hours from 7:00, then over randomly picked hours.
 * Both static builders produce the same three rows, and a drag piece fits a slot when its Id
 * equals the string in that slot's ValidSnapPieces. Both builders take the time list and the
 * drag-piece kind as arguments; this class passes the hourly 12-hour list with analog drag pieces.
 */
using Common.Utils;

namespace TouchGame.Game.Games;

internal class TimeMatch1Game : Game
{
    /// <summary>
    /// Creates a new Guid from the same constant on every read, so the value compares equal across
    /// calls and runs.
    /// </summary>
    public override Guid Id => new ("0896CA7F-A6BA-44B2-8C43-D35C97C84900");

    public override string Name => AppResources.Game_TimeMatchHours1;

    public TimeMatch1Game()
    {
        // GetLevel's branches are laid out for indexes 0 to 13, which matches the 14 ids requested
        // here.
        LevelIds = GenerateLevelIds(14);
    }

    public override List<Guid> LevelIds { get; set; }

    public override string GameImageSource { get; } = "TouchGame.Game.Games.TimeMatchAssets.TimeMatch1GameImage.png";

    /// <summary>
    /// Twelve hourly times with 0:00 placed last, after 11:00, so the list runs in clock-face order
    /// 1 to 12; index 6 is 7:00.
    /// </summary>
    public static List<TimeSpan> AllOneHour12HourTimes = new List<TimeSpan>
    { new(1, 0, 0), new(2, 0, 0), new(3, 0, 0), new(4, 0, 0), new(5, 0, 0), new(6, 0, 0), new(7, 0, 0), new(8, 0, 0), new(9, 0, 0), new(10, 0, 0), new(11, 0, 0), new(0, 0, 0) };
    /// <summary>
    /// Twenty-four hourly times, 1:00 to 23:00, then 0:00 last.
    /// </summary>
    public static List<TimeSpan> AllOneHour24HourTimes = new List<TimeSpan>
    { new(1, 0, 0), new(2, 0, 0), new(3, 0, 0), new(4, 0, 0), new(5, 0, 0), new(6, 0, 0), new(7, 0, 0), new(8, 0, 0), new(9, 0, 0), new(10, 0, 0), new(11, 0, 0), new(12, 0, 0), new(13, 0, 0), new(14, 0, 0), new(15, 0, 0), new(16, 0, 0), new(17, 0, 0), new(18, 0, 0), new(19, 0, 0), new(20, 0, 0), new(21, 0, 0), new(22, 0, 0), new(23, 0, 0), new(0, 0, 0) };
    /// <summary>
    /// Twelve minute-only times with hour zero, 0:05 to 0:55, then 0:00 last.
    /// </summary>
    public static List<TimeSpan> AllFiveMinuteTimes = new List<TimeSpan>
    { new(0, 5, 0), new(0,10, 0), new(0,15, 0), new(0,20, 0), new(0,25, 0), new(0,30, 0), new(0,35, 0), new(0,40, 0), new(0,45, 0), new(0,50, 0), new(0,55, 0), new(0,0, 0) };

    /// <summary>
    /// Every five minutes from 0:05 to 11:55, then 0:00, for 144 entries; literals such as 05 are
    /// plain decimal 5.
    /// </summary>
    public static List<TimeSpan> AllFiveMinute12HourTimes = new List<TimeSpan>
    { new(0, 5, 0), new(0, 10, 0), new(0, 15, 0), new(0, 20, 0), new(0, 25, 0), new(0, 30, 0), new(0, 35, 0), new(0, 40, 0), new(0, 45, 0), new(0, 50, 0), new(0, 55, 0), new(1, 0, 0), new(1, 05, 0), new(1, 10, 0), new(1, 15, 0), new(1, 20, 0), new(1, 25, 0), new(1, 30, 0), new(1, 35, 0), new(1, 40, 0), new(1, 45, 0), new(1, 50, 0), new(1, 55, 0), new(2, 0, 0), new(2, 05, 0), new(2, 10, 0), new(2, 15, 0), new(2, 20, 0), new(2, 25, 0), new(2, 30, 0), new(2, 35, 0), new(2, 40, 0), new(2, 45, 0), new(2, 50, 0), new(2, 55, 0), new(3, 0, 0), new(3, 05, 0), new(3, 10, 0), new(3, 15, 0), new(3, 20, 0), new(3, 25, 0), new(3, 30, 0), new(3, 35, 0), new(3, 40, 0), new(3, 45, 0), new(3, 50, 0), new(3, 55, 0), new(4, 0, 0), new(4, 05, 0), new(4, 10, 0), new(4, 15, 0), new(4, 20, 0), new(4, 25, 0), new(4, 30, 0), new(4, 35, 0), new(4, 40, 0), new(4, 45, 0), new(4, 50, 0), new(4, 55, 0), new(5, 0, 0), new(5, 05, 0), new(5, 10, 0), new(5, 15, 0), new(5, 20, 0), new(5, 25, 0), new(5, 30, 0), new(5, 35, 0), new(5, 40, 0), new(5, 45, 0), new(5, 50, 0), new(5, 55, 0), new(6, 0, 0), new(6, 05, 0), new(6, 10, 0), new(6, 15, 0), new(6, 20, 0), new(6, 25, 0), new(6, 30, 0), new(6, 35, 0), new(6, 40, 0), new(6, 45, 0), new(6, 50, 0), new(6, 55, 0), new(7, 0, 0), new(7, 05, 0), new(7, 10, 0), new(7, 15, 0), new(7, 20, 0), new(7, 25, 0), new(7, 30, 0), new(7, 35, 0), new(7, 40, 0), new(7, 45, 0), new(7, 50, 0), new(7, 55, 0), new(8, 0, 0), new(8, 05, 0), new(8, 10, 0), new(8, 15, 0), new(8, 20, 0), new(8, 25, 0), new(8, 30, 0), new(8, 35, 0), new(8, 40, 0), new(8, 45, 0), new(8, 50, 0), new(8, 55, 0), new(9, 0, 0), new(9, 05, 0), new(9, 10, 0), new(9, 15, 0), new(9, 20, 0), new(9, 25, 0), new(9, 30, 0), new(9, 35, 0), new(9, 40, 0), new(9, 45, 0), new(9, 50, 0), new(9, 55, 0), new(10, 0, 0), new(10, 05, 0), new(10, 10, 0), new(10, 15, 0), new(10, 20, 0), new(10, 25, 0), new(10, 30, 0), new(10, 35, 0), new(10, 40, 0), new(10, 45, 0), new(10, 50, 0), new(10, 55, 0), new(11, 0, 0), new(11, 05, 0), new(11, 10, 0), new(11, 15, 0), new(11, 20, 0), new(11, 25, 0), new(11, 30, 0), new(11, 35, 0), new(11, 40, 0), new(11, 45, 0), new(11, 50, 0), new(11, 55, 0), new(0,0,0) };

    /// <summary>
    /// Every five minutes from 0:05 to 23:55, then 0:00, for 288 entries.
    /// </summary>
    public static List<TimeSpan> AllFiveMinute24HourTimes = new List<TimeSpan>
    { new(0, 5, 0), new(0, 10, 0), new(0, 15, 0), new(0, 20, 0), new(0, 25, 0), new(0, 30, 0), new(0, 35, 0), new(0, 40, 0), new(0, 45, 0), new(0, 50, 0), new(0, 55, 0), new(1, 0, 0), new(1, 5, 0), new(1, 10, 0), new(1, 15, 0), new(1, 20, 0), new(1, 25, 0), new(1, 30, 0), new(1, 35, 0), new(1, 40, 0), new(1, 45, 0), new(1, 50, 0), new(1, 55, 0), new(2, 0, 0), new(2, 5, 0), new(2, 10, 0), new(2, 15, 0), new(2, 20, 0), new(2, 25, 0), new(2, 30, 0), new(2, 35, 0), new(2, 40, 0), new(2, 45, 0), new(2, 50, 0), new(2, 55, 0), new(3, 0, 0), new(3, 5, 0), new(3, 10, 0), new(3, 15, 0), new(3, 20, 0), new(3, 25, 0), new(3, 30, 0), new(3, 35, 0), new(3, 40, 0), new(3, 45, 0), new(3, 50, 0), new(3, 55, 0), new(4, 0, 0), new(4, 5, 0), new(4, 10, 0), new(4, 15, 0), new(4, 20, 0), new(4, 25, 0), new(4, 30, 0), new(4, 35, 0), new(4, 40, 0), new(4, 45, 0), new(4, 50, 0), new(4, 55, 0), new(5, 0, 0), new(5, 5, 0), new(5, 10, 0), new(5, 15, 0), new(5, 20, 0), new(5, 25, 0), new(5, 30, 0), new(5, 35, 0), new(5, 40, 0), new(5, 45, 0), new(5, 50, 0), new(5, 55, 0), new(6, 0, 0), new(6, 5, 0), new(6, 10, 0), new(6, 15, 0), new(6, 20, 0), new(6, 25, 0), new(6, 30, 0), new(6, 35, 0), new(6, 40, 0), new(6, 45, 0), new(6, 50, 0), new(6, 55, 0), new(7, 0, 0), new(7, 5, 0), new(7, 10, 0), new(7, 15, 0), new(7, 20, 0), new(7, 25, 0), new(7, 30, 0), new(7, 35, 0), new(7, 40, 0), new(7, 45, 0), new(7, 50, 0), new(7, 55, 0), new(8, 0, 0), new(8, 5, 0), new(8, 10, 0), new(8, 15, 0), new(8, 20, 0), new(8, 25, 0), new(8, 30, 0), new(8, 35, 0), new(8, 40, 0), new(8, 45, 0), new(8, 50, 0), new(8, 55, 0), new(9, 0, 0), new(9, 5, 0), new(9, 10, 0), new(9, 15, 0), new(9, 20, 0), new(9, 25, 0), new(9, 30, 0), new(9, 35, 0), new(9, 40, 0), new(9, 45, 0), new(9, 50, 0), new(9, 55, 0), new(10, 0, 0), new(10, 5, 0), new(10, 10, 0), new(10, 15, 0), new(10, 20, 0), new(10, 25, 0), new(10, 30, 0), new(10, 35, 0), new(10, 40, 0), new(10, 45, 0), new(10, 50, 0), new(10, 55, 0), new(11, 0, 0), new(11, 5, 0), new(11, 10, 0), new(11, 15, 0), new(11, 20, 0), new(11, 25, 0), new(11, 30, 0), new(11, 35, 0), new(11, 40, 0), new(11, 45, 0), new(11, 50, 0), new(11, 55, 0), new(12, 0, 0), new(12, 5, 0), new(12, 10, 0), new(12, 15, 0), new(12, 20, 0), new(12, 25, 0), new(12, 30, 0), new(12, 35, 0), new(12, 40, 0), new(12, 45, 0), new(12, 50, 0), new(12, 55, 0), new(13, 0, 0), new(13, 5, 0), new(13, 10, 0), new(13, 15, 0), new(13, 20, 0), new(13, 25, 0), new(13, 30, 0), new(13, 35, 0), new(13, 40, 0), new(13, 45, 0), new(13, 50, 0), new(13, 55, 0), new(14, 0, 0), new(14, 5, 0), new(14, 10, 0), new(14, 15, 0), new(14, 20, 0), new(14, 25, 0), new(14, 30, 0), new(14, 35, 0), new(14, 40, 0), new(14, 45, 0), new(14, 50, 0), new(14, 55, 0), new(15, 0, 0), new(15, 5, 0), new(15, 10, 0), new(15, 15, 0), new(15, 20, 0), new(15, 25, 0), new(15, 30, 0), new(15, 35, 0), new(15, 40, 0), new(15, 45, 0), new(15, 50, 0), new(15, 55, 0), new(16, 0, 0), new(16, 5, 0), new(16, 10, 0), new(16, 15, 0), new(16, 20, 0), new(16, 25, 0), new(16, 30, 0), new(16, 35, 0), new(16, 40, 0), new(16, 45, 0), new(16, 50, 0), new(16, 55, 0), new(17, 0, 0), new(17, 5, 0), new(17, 10, 0), new(17, 15, 0), new(17, 20, 0), new(17, 25, 0), new(17, 30, 0), new(17, 35, 0), new(17, 40, 0), new(17, 45, 0), new(17, 50, 0), new(17, 55, 0), new(18, 0, 0), new(18, 5, 0), new(18, 10, 0), new(18, 15, 0), new(18, 20, 0), new(18, 25, 0), new(18, 30, 0), new(18, 35, 0), new(18, 40, 0), new(18, 45, 0), new(18, 50, 0), new(18, 55, 0), new(19, 0, 0), new(19, 5, 0), new(19, 10, 0), new(19, 15, 0), new(19, 20, 0), new(19, 25, 0), new(19, 30, 0), new(19, 35, 0), new(19, 40, 0), new(19, 45, 0), new(19, 50, 0), new(19, 55, 0), new(20, 0, 0), new(20, 5, 0), new(20, 10, 0), new(20, 15, 0), new(20, 20, 0), new(20, 25, 0), new(20, 30, 0), new(20, 35, 0), new(20, 40, 0), new(20, 45, 0), new(20, 50, 0), new(20, 55, 0), new(21, 0, 0), new(21, 5, 0), new(21, 10, 0), new(21, 15, 0), new(21, 20, 0), new(21, 25, 0), new(21, 30, 0), new(21, 35, 0), new(21, 40, 0), new(21, 45, 0), new(21, 50, 0), new(21, 55, 0), new(22, 0, 0), new(22, 5, 0), new(22, 10, 0), new(22, 15, 0), new(22, 20, 0), new(22, 25, 0), new(22, 30, 0), new(22, 35, 0), new(22, 40, 0), new(22, 45, 0), new(22, 50, 0), new(22, 55, 0), new(23, 0, 0), new(23, 5, 0), new(23, 10, 0), new(23, 15, 0), new(23, 20, 0), new(23, 25, 0), new(23, 30, 0), new(23, 35, 0), new(23, 40, 0), new(23, 45, 0), new(23, 50, 0), new(23, 55, 0), new(0, 0, 0) };

    /// <summary>
    /// Returns null for an id that is not in LevelIds; otherwise the level's index picks the branch
    /// and the piece count.
    /// </summary>
    public override Level GetLevel(Guid levelId)
    {
        if (!LevelIds.Contains(levelId))
        {
            return null;
        }

        var levelIndex = LevelIds.IndexOf(levelId);
        var level = new Level(levelId, levelIndex);

        // Levels 0 to 3 use 3 to 6 targets from 1:00 onward. For example, index 2 gives five
        // targets, 1:00 to 5:00, with drag pieces 1:00 to 6:00.
        if (levelIndex < 4)
        {
            level.Pieces.AddRange(BuildLevelPieces(levelIndex + 3, 0, AllOneHour12HourTimes, false));
        }
        else if (levelIndex < 8)
        {
            // Levels 4 to 7 start at index 6. For example, index 5 gives 5+3-4 = 4 targets, 7:00
            // to 10:00, and drag pieces 7:00, 8:00, 9:00, 10:00, 11:00 and 0:00.
            level.Pieces.AddRange(BuildLevelPieces(levelIndex + 3 - 4, 6, AllOneHour12HourTimes, false));
        }
        else
        {
            // From index 8 the count is index-5, capped at six: index 9 gives 4 targets and
            // indexes 12 and 13 give 6. The cap keeps the targets within the six times the random
            // builder picks.
            level.Pieces.AddRange(BuildLevelPiecesRandom(Math.Min(6, levelIndex + 3 - 8), AllOneHour12HourTimes, false));
        }

        return level;
    }

    /// <summary>
    /// Callers must keep startIndex+6 within timeList, because six drag pieces are always read.
    /// targetPieceCount must be at least one, because the layout reads the first target's height.
    /// Keeping it at six or fewer puts every target's time among the drag pieces. timeList is only
    /// read.
    /// </summary>
    public static IEnumerable<Piece> BuildLevelPieces(int targetPieceCount, int startIndex, List<TimeSpan> timeList, bool dragPieceDigital)
    {
        var pieces = new List<Piece>();

        var analogTargetPieces = new List<Piece>();
        for (var i = 0; i < targetPieceCount; i++)
        {
            // Targets are taken in list order and are not shuffled, so the top row reads in
            // ascending time.
            var piece = new Pieces.AnalogClockPiece()
            {
                Time = timeList[i + startIndex],
                BackgroundColor = Colors.LightGray
            };
            piece.Behaviour = Behaviour.Fixed;
            // The Id is TimeSpan.ToString, e.g. 7:00 gives "07:00:00". The drag piece for the same
            // time gets the same string, and that equality is the only link between a slot and its
            // answer.
            piece.Id = piece.Time.ToString();

            analogTargetPieces.Add(piece);
        }

        var textPieces = new List<Piece>();

        foreach (var targetPiece in analogTargetPieces)
        {
            // Each slot is made in the same order as the targets, and the rows are arranged with
            // the same settings, so slot k lies under target k. Its only valid piece is that
            // target's Id.
            Piece piece = new Pieces.TextPiece()
            {
                Behaviour = Behaviour.SnapTarget,
                Text = "?",
                ValidSnapPieces = new List<string> { targetPiece.Id }
            };
            textPieces.Add(piece);
        }

        var dragPieces = new List<Piece>();

        // The six drag pieces start at the same startIndex. The first targetPieceCount of them
        // match the targets and the rest are distractors, e.g. 3 targets leave 3 extras.
        for (var i = 0; i < 6; i++)
        {
            Piece piece;
            // Only the draggable copies can be digital, so the player then matches a digital
            // readout to an analog face; the targets are always analog.
            if (dragPieceDigital)
            {
                piece = new Pieces.DigitalClockPiece
                {
                    Time = timeList[i + startIndex],
                    BackgroundColor = Colors.White
                };
            }
            else
            {
               piece = new Pieces.AnalogClockPiece()
               {
                  Time = timeList[i + startIndex],
                  BackgroundColor = Colors.White
               };
            }
            piece.Behaviour = Behaviour.Draggable;
            piece.Id = timeList[i + startIndex].ToString();
            dragPieces.Add(piece);
        }
        // Shuffled so the drag row's order does not reveal which slot each piece belongs to.
        dragPieces.Shuffle();

        // All three rows use the same count and spacing arguments and differ only in vertical
        // offset. Targets start at 0.20, the slots sit 1.2 target heights lower, and the drag row
        // sits at 0.8.
        Game.ArrangePiecesStretch(analogTargetPieces, 6, 0.2, true, 0.20, 0,1);
        Game.ArrangePiecesStretch(textPieces, 6, 0.2, true, 0.20 + analogTargetPieces[0].Size.Height*1.2, 0, 1);
        // With exactly six drag pieces the bound is six, so every drag piece is arranged.
        Game.ArrangePiecesStretch(dragPieces.SubList(0, Math.Min(dragPieces.Count,6)), 6, 0.2, true, 0.8, 0, 1);

        // The result holds targets, then slots, then drag pieces.
        pieces.AddRange(analogTargetPieces);
        pieces.AddRange(textPieces);
        pieces.AddRange(dragPieces);
        return pieces;
    }

    /// <summary>
    /// Picks six distinct times at random and uses targetPieceCount of them as targets. The list is
    /// copied before shuffling so the shared static list keeps its order. timeList needs at least
    /// six entries, and targetPieceCount must be from 1 to 6.
    /// </summary>
    public static IEnumerable<Piece> BuildLevelPiecesRandom(int targetPieceCount, List<TimeSpan> timeList, bool dragPieceDigital)
    {
        var timesShuffled = new List<TimeSpan>(timeList);
        timesShuffled.Shuffle();
        var firstSix = timesShuffled.SubList(0, 6).ToList();

        // Targets are a subset of the six drag times, so every slot has a matching drag piece. For
        // example, a count of 4 uses four of the six and leaves two distractors.
        var times = firstSix.SubList(0, targetPieceCount).ToList();
        // The target order is reshuffled, so the top row does not follow the order in which the
        // six were drawn.
        times.Shuffle();
        firstSix.Shuffle();

        var pieces = new List<Piece>();

        var analogTargetPieces = new List<Piece>();
        foreach (var time in times)
        {
            Piece piece = new Pieces.AnalogClockPiece()
            {
                Time = time,
                BackgroundColor = Colors.LightGray
            };
            piece.Behaviour = Behaviour.Fixed;
            piece.Id = time.ToString();

            analogTargetPieces.Add(piece);
        }

        var textPieces = new List<Piece>();

        foreach (var targetPiece in analogTargetPieces)
        {
            Piece piece = new Pieces.TextPiece()
            {
                Behaviour = Behaviour.SnapTarget,
                Text = "?",
                ValidSnapPieces = new List<string> { targetPiece.Id }
            };
            textPieces.Add(piece);
        }

        var dragPieces = new List<Piece>();

        // One drag piece is made per chosen time, and its Id uses the same TimeSpan.ToString
        // format as the target Ids so they can match.
        foreach (var time in firstSix)
        {
            Piece piece;
            if (dragPieceDigital)
            {
                piece = new Pieces.DigitalClockPiece
                {
                    Time = time,
                    BackgroundColor = Colors.White
                };
            }
            else
            {
               piece = new Pieces.AnalogClockPiece()
               {
                  Time = time,
                  BackgroundColor = Colors.White
               };
            }
            piece.Behaviour = Behaviour.Draggable;
            piece.Id = time.ToString();
            dragPieces.Add(piece);
        }
        dragPieces.Shuffle();

        // Same row layout as BuildLevelPieces, including the need for at least one target for the
        // height lookup.
        Game.ArrangePiecesStretch(analogTargetPieces, 6, 0.2, true, 0.20, 0,1);
        Game.ArrangePiecesStretch(textPieces, 6, 0.2, true, 0.20 + analogTargetPieces[0].Size.Height*1.2, 0, 1);
        Game.ArrangePiecesStretch(dragPieces.SubList(0, Math.Min(dragPieces.Count,6)), 6, 0.2, true, 0.8, 0, 1);

        pieces.AddRange(analogTargetPieces);
        pieces.AddRange(textPieces);
        pieces.AddRange(dragPieces);
        return pieces;
    }

    /// <summary>
    /// No level has its own image; every id yields null.
    /// </summary>
    public override string GetLevelImageSource(Guid levelId) => null;
}
