/*
 * Runs frame-based tweens through MAUI's Animate extension. Scale, Opacity and AbsolutePosition
 * drive a property of the given view, while Manual passes interpolated numbers to a caller
 * callback. Each method records its start value at call time and interpolates toward the target
 * with CalculateAnimationValue. Each then calls the optional completion delegate with the view, or
 * null for Manual, and the caller's tag.
 */
#region Using

using System;
using System.Linq;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

#endregion

namespace Common.UI.Animation
{
	public class AnimationHelper
	{

		public delegate void CompleteCallbackDelegate (View view, object tag);

		public delegate void ManualCallbackDelegate (double value, object tag);

		public static void Scale (View view, TimeSpan duration, Easing easing, double targetScale, CompleteCallbackDelegate completeCallbackDelegate = null, object tag = null)
		{
			double startScale = view.Scale;

			// A new GUID as the animation name means this call never shares a handle with another
			// animation, so it does not abort one already running on the view. Frames run every 16
			// ms, and the duration is cut to whole milliseconds.
			view.Animate (Guid.NewGuid ().ToString (),
				(animationValue) => {
					view.Scale = CalculateAnimationValue (startScale, targetScale, animationValue);
				},
				16,
				(uint)duration.TotalMilliseconds,
				easing,
				(d, b) => {
					// The finished callback ignores its cancelled flag, so the delegate runs after
					// a cancellation as well as after completion.
					if (completeCallbackDelegate != null) {
						completeCallbackDelegate (view, tag);
					}
				});
		}

		public static void Opacity (View view, TimeSpan duration, Easing easing, double targetOpacity, CompleteCallbackDelegate completeCallbackDelegate = null, object tag = null)
		{
			double startOpacity = view.Opacity;

			view.Animate (Guid.NewGuid ().ToString (),
				(animationValue) => {
					view.Opacity = CalculateAnimationValue (startOpacity, targetOpacity, animationValue);
				},
				16,
				(uint)duration.TotalMilliseconds,
				easing,
				(d, b) => {
					if (completeCallbackDelegate != null) {
						completeCallbackDelegate (view, tag);
					}
				});
		}

		public static void AbsolutePosition (View view, TimeSpan duration, Easing easing, Point targetPosition, CompleteCallbackDelegate completeCallbackDelegate = null, object tag = null)
		{
			// Only X and Y are animated, while width and height keep their starting layout bounds.
			Rect startBounds = AbsoluteLayout.GetLayoutBounds (view);

			view.Animate (Guid.NewGuid ().ToString (),
				(animationValue) => {
					Rect newBounds = new Rect (
						CalculateAnimationValue (startBounds.X, targetPosition.X, animationValue),
						CalculateAnimationValue (startBounds.Y, targetPosition.Y, animationValue),
						startBounds.Width, startBounds.Height);

					AbsoluteLayout.SetLayoutBounds (view, newBounds);
				},
				16,
				(uint)duration.TotalMilliseconds,
				easing,
				(d, b) => {
					if (completeCallbackDelegate != null) {
						completeCallbackDelegate (view, tag);
					}
				});
		}

		public static void Manual (TimeSpan duration, Easing easing, double from, double to, ManualCallbackDelegate manualCallbackDelegate, CompleteCallbackDelegate completeCallbackDelegate, object uniqueHandle = null, object tag = null)
		{
			// Application.Current.MainPage must be set, because it only owns the animation.
			Application.Current.MainPage.Animate (Guid.NewGuid ().ToString (),
				(animationValue) => {
					double value = CalculateAnimationValue (from, to, animationValue);
					manualCallbackDelegate.Invoke (value, tag);
				},
				16,
				(uint)duration.TotalMilliseconds,
				easing,
				(d, b) => {
					if (completeCallbackDelegate != null) {
						completeCallbackDelegate (null, tag);
					}
				});
		}

		/// <summary>
		/// Linear interpolation of eased progress: start 1, end 2 and progress 0.25 give 1 + 1 ×
		/// 0.25 = 1.25. Easings that overshoot give progress outside 0..1 and values past the ends.
		/// </summary>
		static double CalculateAnimationValue (double start, double end, double relativeProgress)
		{
			return (start + ((end - start) * relativeProgress));
		}
	}
}
