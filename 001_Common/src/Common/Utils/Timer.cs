/*
 * Wraps the main page's dispatcher timer. Start schedules it on the dispatcher, and each tick
 * raises TimerElapsed. The timer repeats only while a handler returns true, so with no subscriber
 * it stops after one tick.
 */
#region Using

using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Dispatching;

#endregion

namespace Common.Utils
{
	public class Timer
	{
		public delegate bool TimerElapsedHandler (object sender, object tag);

		#region Event

		public event TimerElapsedHandler TimerElapsed;

		#endregion

		#region Start

		public void Start (TimeSpan timeSpan, object tag = null)
		{
			Application.Current.MainPage.Dispatcher.Dispatch (() => {
				Application.Current.MainPage.Dispatcher.StartTimer (timeSpan, () => TimerCallback (tag));
			});
		}

		#endregion

		#region TimerCallback

		private bool TimerCallback (object tag)
		{
			return (TimerElapsed?.Invoke (this, tag) == true);
		}

		#endregion
	}
}
