/*
 * Runs a drag-and-drop matching level on a gesture-aware absolute layout. A Game supplies Levels
 * whose Pieces carry fractional positions, and StartLevel turns each piece into a
 * PieceWrapperControl with pixel bounds. Touch handling runs Down, then Panning, then Up: Down
 * arms a pick-up, Panning either picks up a free draggable piece or drags and snaps the held one,
 * and Up commits the piece to a valid snap target or animates it home. The two dictionaries, the
 * animating list and _moveInfo are shared state that ClearLevel resets before each level load.
 * Progress, Mistakes and the level events report results to the caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Common.Utils;
using Common.UI.Animation;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using MR.Gestures;
using Point = Microsoft.Maui.Graphics.Point;
using Rect = Microsoft.Maui.Graphics.Rect;
using Size = Microsoft.Maui.Graphics.Size;

namespace TouchGame.Game
{
    class Board : MR.Gestures.AbsoluteLayout
    {
        /// <summary>
        /// Initialised with an empty delegate so it can be raised without a null check;
        /// LevelStarted and LevelComplete use the same pattern.
        /// </summary>
        public event EventHandler ProgressInfoChanged = delegate { };
        double __progress;
        /// <summary>
        /// Fraction of snap targets filled, from 0 to 1. The setter raises ProgressInfoChanged only
        /// when the value changes, so ClearLevel resetting a Progress that is already zero fires
        /// nothing.
        /// </summary>
        public double Progress
        {
            get { return __progress; }
            private set
            {
                if (__progress != value)
                {
                    __progress = value;
                    ProgressInfoChanged(this, new EventArgs());
                }
            }
        }

        public event EventHandler LevelStarted = delegate { };
        public event EventHandler LevelComplete = delegate { };

        Game _game;
        Level _level;

        /// <summary>
        /// Returns 0 when no level is loaded, which is the same value as the first level. The level
        /// navigation methods use this value directly as an index into the game's LevelIds.
        /// </summary>
        public int LevelNumber
        {
            get
            {
                if (_level == null)
                    return 0;
                return _level.Number;
            }
        }

        public Guid LevelId
        {
            get
            {
                if (_level == null)
                    return Guid.Empty;
                return _level.Id;
            }
        }

        public int LevelCount
        {
            get
            {
                if (_game == null)
                    return 0;
                return _game.LevelIds.Count;
            }
        }

        public bool HasPrevLevel
        {
            get { return LevelNumber > 0; }
        }

        /// <summary>
        /// With 5 level ids, levels 0 to 3 have a next level and level 4 does not.
        /// </summary>
        public bool HasNextLevel
        {
            get { return LevelNumber < LevelCount - 1; }
        }

        int _mistakeCount;
        public int Mistakes
        {
            get { return _mistakeCount; }
        }

        /// <summary>
        /// Maps each on-board wrapper back to its Piece. Its keys are also the set of pieces
        /// scanned for pick-up and z-order updates.
        /// </summary>
        Dictionary<PieceWrapperControl, Piece> _pieceWrapperControlToPieceDictionary = new Dictionary<PieceWrapperControl, Piece>();
        /// <summary>
        /// Holds wrappers that are still animating back home. Panning skips these so a piece cannot
        /// be grabbed mid-animation, and the animation's completion callback removes them.
        /// </summary>
        List<PieceWrapperControl> _controlAnimatingPositionList = new();
        /// <summary>
        /// Set by Down and cleared once a piece is picked up or the touch ends. Because it stays
        /// set, sliding a finger from empty board onto a piece still picks that piece up.
        /// </summary>
        bool _mousePressedButNotMovingPiece;

        /// <summary>
        /// Describes the drag in progress: the held wrapper, and the snap target it currently sits
        /// on or null when it is free.
        /// </summary>
        private class MoveInfo
        {
            public PieceWrapperControl PieceWrapperControl { get; set; }
            public Piece SnapTargetPiece { get; set; }
        }

        MoveInfo _moveInfo = null;


        public Board()
        {
            Down += Board_Down;
            Panning += Board_Panning;
            Up += Board_Up;
            SizeChanged += Board_SizeChanged;
        }

        /// <summary>
        /// levelId must be in the game's LevelIds, since IndexOf returns -1 otherwise and the
        /// indexer throws. Pieces are only built once the board has a size, because StartLevel
        /// scales fractional positions by Width and Height. Otherwise LevelStarted is raised early
        /// and the first SizeChanged builds the level through ReplayLevel.
        /// </summary>
        public void SetGame(Game game, Guid levelId)
        {
            ClearLevel();
            ClearGame();
            _game = game;
            ClearLevel();
            _level = _game.GetLevel(_game.LevelIds[game.LevelIds.IndexOf(levelId)]);
            if (Width > 0 && Height > 0)
                StartLevel();
            else
                LevelStarted(this, new EventArgs());
        }

        /// <summary>
        /// At level 0 the number stays 0, so the current level is reloaded instead of using an
        /// index of -1. NextLevel clamps the same way at the last index. The number is computed
        /// before ClearLevel because ClearLevel nulls _level.
        /// </summary>
        public void PrevLevel()
        {
            int levelNumber = (LevelNumber > 0 ? LevelNumber - 1 : LevelNumber);
            ClearLevel();
            _level = _game.GetLevel(_game.LevelIds[levelNumber]);
            StartLevel();
        }

        /// <summary>
        /// The number is read before ClearLevel, because once _level is null LevelNumber would
        /// return 0.
        /// </summary>
        public void ReplayLevel()
        {
            int levelNumber = LevelNumber;
            ClearLevel();
            _level = _game.GetLevel(_game.LevelIds[levelNumber]);
            StartLevel();
        }

        public void NextLevel()
        {
            int levelNumber = (LevelNumber < LevelCount - 1 ? LevelNumber + 1 : LevelNumber);
            ClearLevel();
            _level = _game.GetLevel(_game.LevelIds[levelNumber]);
            StartLevel();
        }

        /// <summary>
        /// Maps each snap target to the piece committed to it, or to null while the target is
        /// empty. Progress counts the non-null values, and pick-up skips any piece found among
        /// them.
        /// </summary>
        Dictionary<Piece, Piece> _snapTargetSnappedPieceDictionary = new Dictionary<Piece, Piece>();

        /// <summary>
        /// Wraps every piece of the level, sets its border type from its behaviour, computes its
        /// home rectangle and places it there without animation. The Tag set on each PieceControl
        /// is the back-reference that Panning and Up use to get from a Piece to its wrapper.
        /// </summary>
        void StartLevel()
        {
            foreach (var piece in _level!.Pieces)
            {
                PieceWrapperControl pieceWrapperControl = new PieceWrapperControl();
                pieceWrapperControl.PieceControl = piece.PieceControl;
                piece.PieceControl.Tag = pieceWrapperControl;
                _pieceWrapperControlToPieceDictionary.Add(pieceWrapperControl, piece);
                switch (piece.Behaviour)
                {
                    case Behaviour.SnapTarget:
                        _snapTargetSnappedPieceDictionary.Add(piece, null);
                        pieceWrapperControl.Type = (piece.BorderStyle == BorderStyle.Hidden) ? PieceWrapperControl.BorderType.Hidden : PieceWrapperControl.BorderType.SnapTarget;
                        break;
                    case Behaviour.Draggable:
                        pieceWrapperControl.Type = (piece.BorderStyle == BorderStyle.Hidden) ? PieceWrapperControl.BorderType.Hidden : PieceWrapperControl.BorderType.Draggable;
                        break;
                    case Behaviour.Fixed:
                        pieceWrapperControl.Type = (piece.BorderStyle == BorderStyle.Hidden) ? PieceWrapperControl.BorderType.Hidden : PieceWrapperControl.BorderType.Passive;
                        break;
                }
                // A zero AbsoluteBounds means the piece is laid out from its centre Position and
                // its Size, both as fractions of the board. On an 800 by 600 board, Position (0.5,
                // 0.5) and Size (0.2, 0) give X = floor(800 × 0.4) = 320, Y = 300, Width =
                // ceil(160) = 160 and Height = 0. The zero Height is then copied from Width,
                // giving a 160 by 160 square.
                if (piece.AbsoluteBounds == Rect.Zero)
                {
                    Rect pixelBounds = new();
                    pixelBounds.X = Math.Floor(Width * (piece.Position.X - piece.Size.Width / 2));
                    pixelBounds.Y = Math.Floor(Height * (piece.Position.Y - piece.Size.Height / 2));
                    pixelBounds.Width = Math.Ceiling(Width * piece.Size.Width);
                    pixelBounds.Height = Math.Ceiling(Height * piece.Size.Height);
                    if (pixelBounds.Width == 0) pixelBounds.Width = pixelBounds.Height;
                    if (pixelBounds.Height == 0) pixelBounds.Height = pixelBounds.Width;
                    // PixelBounds remains the piece's home rectangle for the whole level. Dragging
                    // only changes the layout bounds, so hit tests and the return animation all
                    // read this value.
                    pieceWrapperControl.PixelBounds = pixelBounds;
                }
                else
                    pieceWrapperControl.PixelBounds = piece.AbsoluteBounds;
                pieceWrapperControl.SizeRequest = pieceWrapperControl.PixelBounds.Size;
                SetPieceControlPosition(pieceWrapperControl, pieceWrapperControl.PixelBounds.Position(), false);
                Children.Add(pieceWrapperControl);
            }
            LevelStarted(this, new EventArgs());
        }

        /// <summary>
        /// Resets all per-level state and removes every child. _game is kept so that a level can be
        /// reloaded.
        /// </summary>
        void ClearLevel()
        {
            _mistakeCount = 0;
            Progress = 0;
            _pieceWrapperControlToPieceDictionary.Clear();
            _snapTargetSnappedPieceDictionary.Clear();
            _controlAnimatingPositionList.Clear();
            Children.Clear();
            _level = null;
        }

        public void ClearGame()
        {
            ClearLevel();
            _game = null;
        }

        /// <summary>
        /// Any resize rebuilds the current level from scratch, because pixel bounds were computed
        /// from the old size. This also resets progress and mistakes.
        /// </summary>
        void Board_SizeChanged(object sender, EventArgs e)
        {
            if (_game != null)
                ReplayLevel();
        }



        /// <summary>
        /// Down is routed through Panning, so a press that lands on a draggable piece picks it up
        /// at once.
        /// </summary>
        void Board_Down(object sender, DownUpEventArgs e)
        {
            _mousePressedButNotMovingPiece = true;
            Board_Panning(sender, e);
        }

        /// <summary>
        /// When a piece is held, it follows the touch, centred under the finger, and snaps to
        /// targets. When no piece is held but a press is active, this looks for a free draggable
        /// piece under the touch to pick up.
        /// </summary>
        void Board_Panning(object sender, BaseGestureEventArgs e)
        {
            if (_moveInfo != null)
            {
                PieceWrapperControl pieceWrapperControl = _moveInfo.PieceWrapperControl;
                Point touchPos = e.Touches[0];
                Point position = new Point(touchPos.X - pieceWrapperControl.PixelBounds.Width / 2, touchPos.Y - pieceWrapperControl.PixelBounds.Height / 2);
                if (_moveInfo.SnapTargetPiece != null)
                {
                    PieceWrapperControl snapTargetControl = (PieceWrapperControl)(_moveInfo.SnapTargetPiece.PieceControl.Tag);
                    // The 20-unit inflation acts as hysteresis: a piece snaps when the touch
                    // enters a target's bounds, but it only lets go once the touch moves 20 units
                    // beyond them. This stops it flickering at the edge. Letting go restores the
                    // piece's own size in case it had been resized to fit the target.
                    if (!snapTargetControl.PixelBounds.Inflate(20).Contains(touchPos))
                    {
                        _moveInfo.SnapTargetPiece = null;
                        pieceWrapperControl.SizeRequest = pieceWrapperControl.PixelBounds.Size;
                    }
                    else
                        position = snapTargetControl.PixelBounds.Position();
                }
                // Also reached right after the unsnap above, so the piece can move straight onto
                // another empty target within the same event.
                if (_moveInfo.SnapTargetPiece == null)
                {
                    foreach (Piece snapTargetPiece in _snapTargetSnappedPieceDictionary.Keys)
                        if (_snapTargetSnappedPieceDictionary[snapTargetPiece] == null)
                        {
                            PieceWrapperControl snapTargetControl = (PieceWrapperControl)(snapTargetPiece.PieceControl.Tag);
                            if (snapTargetControl.PixelBounds.Contains(touchPos))
                            {
                                Piece piece = _pieceWrapperControlToPieceDictionary[pieceWrapperControl];
                                // Pieces with SnapOnWrongTargets snap to any empty target and take
                                // its size, leaving the right-or-wrong check to Up. Other pieces
                                // only snap where their Id is listed as valid.
                                if (piece.SnapOnWrongTargets || snapTargetPiece.ValidSnapPieces.Contains(piece.Id))
                                {
                                    position = snapTargetControl.PixelBounds.Position();
                                    _moveInfo.SnapTargetPiece = snapTargetPiece;
                                    if (piece.SnapOnWrongTargets)
                                        pieceWrapperControl.SizeRequest = snapTargetControl.PixelBounds.Size;
                                    Utils.SoundPlayer.PlaySnap();
                                    break;
                                }
                            }
                        }
                }
                SetPieceControlPosition(pieceWrapperControl, position, false);
            }
            else if (_mousePressedButNotMovingPiece)
            {
                foreach (PieceWrapperControl boardChild in _pieceWrapperControlToPieceDictionary.Keys)
                {
                    Piece piece = _pieceWrapperControlToPieceDictionary[boardChild];
                    // A piece can be picked up only if it is draggable, not already committed to a
                    // target and not animating home.
                    if (piece.Behaviour == Behaviour.Draggable &&
                        !_snapTargetSnappedPieceDictionary.Values.Contains(piece) &&
                        !_controlAnimatingPositionList.Contains((PieceWrapperControl)piece.PieceControl.Tag))
                    {
                        Point touchPos = e.Touches[0];
                        if (boardChild.PixelBounds.Contains(touchPos))
                        {
                            _moveInfo = new MoveInfo() { PieceWrapperControl = boardChild };
                            _mousePressedButNotMovingPiece = false;
                            // The new position is centred on the touch, and MoveToTopZOrder keeps
                            // the held piece above every other child.
                            Point position = new Point(touchPos.X - boardChild.PixelBounds.Width / 2, touchPos.Y - boardChild.PixelBounds.Height / 2);
                            SetPieceControlPosition(boardChild, position, false);
                            MoveToTopZOrder(boardChild);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A press that never picked up a piece just clears the flag. A piece on a valid target is
        /// committed and stays where it snapped. A piece on a wrong target counts as a mistake and
        /// animates home at its own size, and a piece on no target animates home.
        /// </summary>
        void Board_Up(object sender, DownUpEventArgs e)
        {
            if (_mousePressedButNotMovingPiece)
                _mousePressedButNotMovingPiece = false;
            else if (_moveInfo != null)
            {
                if (_moveInfo.SnapTargetPiece != null)
                {
                    if (_moveInfo.SnapTargetPiece.ValidSnapPieces.Contains(_pieceWrapperControlToPieceDictionary[_moveInfo.PieceWrapperControl].Id))
                    {
                        _snapTargetSnappedPieceDictionary[_moveInfo.SnapTargetPiece] = _pieceWrapperControlToPieceDictionary[_moveInfo.PieceWrapperControl];
                        // The committed piece drops to ZIndex 0. The still-free draggable pieces
                        // are raised back to 1, since MoveToTopZOrder had set them to 0, so they
                        // stay above committed ones.
                        _moveInfo.PieceWrapperControl.ZIndex = 0;
                        foreach (PieceWrapperControl boardChild in _pieceWrapperControlToPieceDictionary.Keys)
                        {
                            Piece piece = _pieceWrapperControlToPieceDictionary[boardChild];
                            if (piece.Behaviour == Behaviour.Draggable && 
                                !_snapTargetSnappedPieceDictionary.Values.Contains(piece) && 
                                !_controlAnimatingPositionList.Contains((PieceWrapperControl)piece.PieceControl.Tag))
                                boardChild.ZIndex = 1;
                        }
                        int completedSnapTargetsCount = 0;
                        foreach (Piece snapTargetPiece in _snapTargetSnappedPieceDictionary.Keys)
                            if (_snapTargetSnappedPieceDictionary[snapTargetPiece] != null)
                                completedSnapTargetsCount++;
                        // This line is only reached when a snap target exists, so the count is at
                        // least 1. With 3 of 4 targets filled, Progress becomes 0.75. When every
                        // target is filled, the level is complete.
                        Progress = (double)completedSnapTargetsCount / _snapTargetSnappedPieceDictionary.Count;
                        Utils.SoundPlayer.PlaySnapSuccess();
                        if (completedSnapTargetsCount == _snapTargetSnappedPieceDictionary.Count)
                        {
                            Utils.SoundPlayer.PlayApplause();
                            LevelComplete(this, new EventArgs());
                        }
                    }
                    else
                    {
                        _moveInfo.PieceWrapperControl.SizeRequest = _moveInfo.PieceWrapperControl.PixelBounds.Size;
                        SetPieceControlPosition(_moveInfo.PieceWrapperControl, _moveInfo.PieceWrapperControl.PixelBounds.Position(), true);
                        _mistakeCount++;
                        Utils.SoundPlayer.PlaySnapError();
                    }
                }
                else
                    SetPieceControlPosition(_moveInfo.PieceWrapperControl, _moveInfo.PieceWrapperControl.PixelBounds.Position(), true);
                _moveInfo = null;
            }
        }

        /// <summary>
        /// Clamps the top-left corner so the piece stays inside the board: X lies between 0 and
        /// Width minus the piece's width, and Y likewise. On an 800-wide board, a 160-wide piece at
        /// X = 700 is moved to 640.
        /// </summary>
        void SetPieceControlPosition(PieceWrapperControl pieceWrapperControl, Point position, bool animate)
        {
            double pieceControlLeft = position.X;
            double pieceControlTop = position.Y;
            pieceControlLeft = Math.Max(0, pieceControlLeft);
            pieceControlLeft = Math.Min(Width - pieceWrapperControl.PixelBounds.Width, pieceControlLeft);
            pieceControlTop = Math.Max(0, pieceControlTop);
            pieceControlTop = Math.Min(Height - pieceWrapperControl.PixelBounds.Height, pieceControlTop);

            if (animate)
            {
                // Animating pieces are listed so they cannot be grabbed. On completion, the layout
                // bounds are set to the final rectangle using the current SizeRequest.
                _controlAnimatingPositionList.Add(pieceWrapperControl);
                AnimationHelper.AbsolutePosition(pieceWrapperControl, TimeSpan.FromMilliseconds(500), Easing.CubicInOut, new Point(pieceControlLeft, pieceControlTop),
                                                 delegate (View view, object tag)
                                                 {
                                                     _controlAnimatingPositionList.Remove(pieceWrapperControl);
                                                     Microsoft.Maui.Controls.AbsoluteLayout.SetLayoutBounds(pieceWrapperControl, new Rect(pieceControlLeft, pieceControlTop, pieceWrapperControl.SizeRequest.Width, pieceWrapperControl.SizeRequest.Height));
                                                 }, null);
            }
            else
            {
                Microsoft.Maui.Controls.AbsoluteLayout.SetLayoutBounds(pieceWrapperControl, new Rect(pieceControlLeft, pieceControlTop, pieceWrapperControl.SizeRequest.Width, pieceWrapperControl.SizeRequest.Height));
            }
        }

        /// <summary>
        /// Gives the view ZIndex 1 and every other child ZIndex 0.
        /// </summary>
        void MoveToTopZOrder(View view)
        {
            foreach (View child in Children)
                child.ZIndex = (child == view) ? 1 : 0;
        }
    }
}
