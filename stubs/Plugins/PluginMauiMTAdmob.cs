// Stand-in for Plugin.MauiMTAdmob: no ad network here. The settings are kept, and a banner's LoadAd says which ad
// unit it would load on the console and raises AdsLoaded.
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Hosting;

namespace Plugin.MauiMTAdmob
{
	public interface IMauiMTAdmob
	{
		bool UserPersonalizedAds { get; set; }
		bool ComplyWithFamilyPolicies { get; set; }
		bool UseRestrictedDataProcessing { get; set; }
		List<string> TestDevices { get; set; }

		void Init (MauiAppCompatActivity activity, string appId);
	}

	public static class CrossMauiMTAdmob
	{
		public static IMauiMTAdmob Current { get; } = new MauiMTAdmob ();

		sealed class MauiMTAdmob : IMauiMTAdmob
		{
			public bool UserPersonalizedAds { get; set; }
			public bool ComplyWithFamilyPolicies { get; set; }
			public bool UseRestrictedDataProcessing { get; set; }
			public List<string> TestDevices { get; set; }

			public void Init (MauiAppCompatActivity activity, string appId) => Console.WriteLine ($"[admob] init {appId}");
		}
	}

	public static class MauiAppBuilderExtensions
	{
		public static MauiAppBuilder UseMauiMTAdmob (this MauiAppBuilder builder) => builder;
	}
}

namespace Plugin.MauiMTAdmob.Extra
{
	public enum BannerSize
	{
		Banner,
		Large,
		Medium,
	}

	public class MTEventArgs : EventArgs
	{
	}
}

namespace Plugin.MauiMTAdmob.Controls
{
	using Plugin.MauiMTAdmob.Extra;

	public class MTAdView : View
	{
		public static readonly BindableProperty AdSizeProperty = BindableProperty.Create (nameof (AdSize), BannerSize.Banner);

		public BannerSize AdSize { get => Get<BannerSize> (AdSizeProperty); set => SetValue (AdSizeProperty, value); }

		public string AdsId { get; set; }

		public event EventHandler AdsClicked;
		public event EventHandler AdsClosed;
		public event EventHandler<MTEventArgs> AdsFailedToLoad;
		public event EventHandler AdsImpression;
		public event EventHandler AdsLoaded;
		public event EventHandler AdsOpened;

		/// <summary>
		/// Here AdsLoaded fires at once and AdsFailedToLoad never does, unlike the real banner,
		/// which requests an ad over the network and reports either outcome later.
		/// </summary>
		public void LoadAd ()
		{
			Console.WriteLine ($"[admob] load {AdSize} ad {AdsId}");
			AdsLoaded?.Invoke (this, EventArgs.Empty);
		}
	}
}
