/*
 * Exposes Android-specific helpers through one shared Instance, since the constructor is private.
 * OpenRateAppStorePage opens the market: URI for this app's package name.
 */
#region Using

using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Storage;

#endregion

namespace Common.Utils
{
	public class PlatformSpecificUtils
	{
		#region Constructor

		PlatformSpecificUtils ()
		{
		}

		#endregion

		#region Instance

		public static PlatformSpecificUtils Instance = new PlatformSpecificUtils ();

		#endregion

		#region Test

		public string Test ()
		{
			return ("Android implementation");
		}

		#endregion

		#region OpenRateAppStorePage

		public async Task OpenRateAppStorePage ()
		{
			await Launcher.OpenAsync ("market://details?id=" + AppInfo.PackageName);
		}

		#endregion
	}
}
