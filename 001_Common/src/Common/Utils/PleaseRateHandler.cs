/*
 * Counts Start calls in Preferences and, on every fifth call after the first, uses Timer to
 * schedule a rate-the-app prompt after a delay. The prompt runs on the main page's dispatcher.
 * Accepting it shows a thank-you alert, opens the store page and sets the counter high enough that
 * the prompt effectively stops appearing.
 */
#region Using

using System;
using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;

#endregion

namespace Common.Utils
{
	public static class PleaseRateHandler
	{
		#region Attributes

		private static Timer _timer;

		#endregion

		#region Start

		/// <summary>
		/// Call it once the app has enough page views;
		/// shows the hint after a number of calls
		/// </summary>
		public static void Start (int delaySeconds = 5)
		{
			// Trace: the first call stores 4, the next four store 3, 2, 1 and 0, and the sixth
			// reads 0, starts the timer and stores 4 again.
			int counter;
			string counterString = Preferences.Get ("PleaseRateHandlerCounter", string.Empty);

			if (!string.IsNullOrWhiteSpace (counterString)) {
				counter = int.Parse (counterString);

				if (counter == 0) {
					counter = 4;

					_timer = new Timer ();
					_timer.TimerElapsed += _timer_TimerElapsed;
					_timer.Start (TimeSpan.FromSeconds (delaySeconds));
				}
				else {
					counter--;
				}
			}
			else {
				counter = 4;
			}
			Preferences.Set ("PleaseRateHandlerCounter", counter.ToString ());
		}

		#endregion

		#region ShowPleaseRateStep

		public static async Task ShowPleaseRateStep ()
		{
			if (await Application.Current.MainPage.DisplayAlert (string.Format (AppResources.PleaseRateHandler_Alert1Title, AppInfo.Name), AppResources.PleaseRateHandler_Alert1Message, AppResources.PleaseRateHandler_RateAction, AppResources.PleaseRateHandler_LaterAction)) {
				await ShowThankYouStep ();
			}
		}

		#endregion

		#region ShowThankYouStep

		public static async Task ShowThankYouStep ()
		{
			await Application.Current.MainPage.DisplayAlert (AppResources.PleaseRateHandler_Alert2Title, AppResources.PleaseRateHandler_Alert2Message, AppResources.PleaseRateHandler_OkAction);

			await PlatformSpecificUtils.Instance.OpenRateAppStorePage ();

			// 99999 means about 100000 further Start calls before the prompt is scheduled again.
			Preferences.Set ("PleaseRateHandlerCounter", 99999.ToString ());
		}

		#endregion

		#region _timer_TimerElapsed

		private static bool _timer_TimerElapsed (object sender, object tag)
		{
			Application.Current.MainPage.Dispatcher.Dispatch (async () => {
				await ShowPleaseRateStep ();
			});

			// Returning false stops the dispatcher timer after this single tick.
			return (false);
		}

		#endregion
	}
}
