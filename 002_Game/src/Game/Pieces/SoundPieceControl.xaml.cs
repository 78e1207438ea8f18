/*
 * Plays a piece's sound when it is activated and pulses the speaker image while the sound plays.
 * Activated starts playback, sets _soundPlaying and starts the animation loop; the callback handed
 * to the player clears the flag. Each finished scale animation calls AnimationCompleteDelegate,
 * which clears _animating and picks the next step. The image therefore swings between 1.2 and 0.8
 * while the sound plays and eases back to 1.0 once it stops.
 */
using System;
using Common.UI.Animation;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using TouchGame.Utils;

namespace TouchGame.Game.Pieces
{
    public sealed partial class SoundPieceControl : PieceControl
    {
        /// <summary>
        /// This is true from activation until the player's completion callback runs.
        /// UpdateAnimation reads it to decide whether to keep pulsing.
        /// </summary>
        private bool _soundPlaying;

        /// <summary>
        /// Prevents a second scale animation from starting while one is running. An Activated call
        /// made during a pulse only sets _soundPlaying again; the running loop carries on.
        /// </summary>
        private bool _animating;

        public SoundPieceControl()
        {
            this.InitializeComponent();

            SoundSource = string.Empty;
            Volume = 0.5;

            this.BackgroundColor = Colors.White;

            _image.Source = ImageSourceHelper.GetImageSource("TouchGame.Game.Pieces.Assets.Speaker.png");
        }

        public string SoundSource { get; set; }

        public double Volume { get; set; }

        public override void Activated()
        {
            SoundPlayer.PlaySoundPieceSound(SoundSource, Volume, delegate
            {
                _soundPlaying = false;
            });

            // The flag is set after playback starts; the callback above resets it when the player
            // calls it.
            _soundPlaying = true;

            UpdateAnimation();
        }

        private void UpdateAnimation()
        {
            if (_animating == false)
            {
                // Worked timing: 150 ms from rest to 1.2, then 300 ms for each full swing between
                // 1.2 and 0.8, and 150 ms to settle back to 1.0.
                const uint duration = 150;
                // Exact equality with 1.0 holds only at rest. At rest with no sound playing,
                // nothing is started, which ends the loop.
                if (_image.Scale == 1.0)
                {
                    if (_soundPlaying)
                    {
                        AnimationHelper.Scale(_image, duration: TimeSpan.FromMilliseconds(duration), easing: Easing.Linear, targetScale: 1.2, completeCallbackDelegate: AnimationCompleteDelegate);
                        _animating = true;
                    }
                }
                else if (_image.Scale > 1.0)
                {
                    if (_soundPlaying)
                    {
                        AnimationHelper.Scale(_image, duration: TimeSpan.FromMilliseconds(2 * duration), easing: Easing.Linear, targetScale: 0.8, completeCallbackDelegate: AnimationCompleteDelegate);
                    }
                    else
                    {
                        AnimationHelper.Scale(_image, duration: TimeSpan.FromMilliseconds(duration), easing: Easing.Linear, targetScale: 1.0, completeCallbackDelegate: AnimationCompleteDelegate);
                    }
                    _animating = true;
                }
                else
                {
                    if (_soundPlaying)
                    {
                        AnimationHelper.Scale(_image, duration: TimeSpan.FromMilliseconds(2 * duration), easing: Easing.Linear, targetScale: 1.2, completeCallbackDelegate: AnimationCompleteDelegate);
                    }
                    else
                    {
                        AnimationHelper.Scale(_image, duration: TimeSpan.FromMilliseconds(duration), easing: Easing.Linear, targetScale: 1.0, completeCallbackDelegate: AnimationCompleteDelegate);
                    }
                    _animating = true;
                }
            }
        }

        private void AnimationCompleteDelegate(View view, object tag)
        {
            // The flag must be cleared before UpdateAnimation runs, or its guard would block the
            // next step.
            _animating = false;

            UpdateAnimation();
        }
    }
}
