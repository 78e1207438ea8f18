/*
 * Configures the AdMob plugin in two steps: UseAds registers it on the MAUI app builder and sets
 * consent and policy flags on the shared CrossMauiMTAdmob.Current, and Init later gives that same
 * shared instance an Android activity and the app id.
 */
#region Using

using System.Collections.Generic;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Hosting;
using Plugin.MauiMTAdmob;
using Plugin.MauiMTAdmob.Extra;

#endregion

namespace Common.Ads
{
	public static class AdsSetup
	{
		public static MauiAppBuilder UseAds (this MauiAppBuilder builder)
		{
			builder.UseMauiMTAdmob ();
			CrossMauiMTAdmob.Current.UserPersonalizedAds = true;
			CrossMauiMTAdmob.Current.ComplyWithFamilyPolicies = true;
			CrossMauiMTAdmob.Current.UseRestrictedDataProcessing = true;
			CrossMauiMTAdmob.Current.TestDevices = new List<string> ();     //  If you don't do this it adds my test device automatically O_o

			return builder;
		}

		public static void Init (MauiAppCompatActivity activity, string appId)
		{
			CrossMauiMTAdmob.Current.Init (activity, appId);
		}
	}
}
