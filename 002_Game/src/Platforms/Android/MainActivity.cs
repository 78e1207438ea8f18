/*
 * Android launcher activity that runs in landscape only and handles screen size, orientation, UI
 * mode, layout and density changes itself rather than being recreated; on creation it goes
 * fullscreen and starts the ads setup.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using AndroidX.Core.Content;
using Common.Ads;
using Android.Gms.Ads;
namespace TouchGame;

[Activity(Theme = "@style/Maui.SplashTheme", MainLauncher = true, ScreenOrientation = ScreenOrientation.Landscape, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode | ConfigChanges.ScreenLayout | ConfigChanges.SmallestScreenSize | ConfigChanges.Density)]
public class MainActivity : MauiAppCompatActivity
{
	protected override void OnCreate(Bundle savedInstanceState)
	{
		base.OnCreate(savedInstanceState);

		Window.AddFlags(WindowManagerFlags.Fullscreen);
		// Clearing ForceNotFullscreen stops it from overriding the Fullscreen flag.
		Window.ClearFlags(WindowManagerFlags.ForceNotFullscreen);
		string AppId = "YOUR_ADMOB_APP_ID";
		AdsSetup.Init(this, AppId);
	}
}
