/*
 * Hosts one banner-sized MTAdView, which InitializeComponent creates and wires to the handlers
 * below. AdsId forwards the ad unit id to that inner view, and an ad is requested only when the
 * inner view raises Loaded.
 */
#region Using

using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Plugin.MauiMTAdmob.Controls;
using Plugin.MauiMTAdmob.Extra;

#endregion

namespace Common.Ads
{
	[XamlFilePath ("Ads\\HorizontalBannerAd.xaml")]
	public partial class HorizontalBannerAd : ContentView
	{
		#region Attributes

		string __adsId = null;

		#endregion

		#region AdsId

		/// <summary>
		/// The value is kept in the field and pushed to the ad view on every set, and the getter
		/// never reads back from the view.
		/// </summary>
		public string AdsId {
      get {
        return __adsId;
      } set {
        __adsId = value;
        _mtAdView.AdsId = __adsId;
      }
		}

		#endregion

		#region Constructor

		public HorizontalBannerAd ()
		{
			InitializeComponent ();
		}

		#endregion

		#region _mtAdView_AdsOpened

		void _mtAdView_AdsOpened (object sender, EventArgs e)
		{
		}

		#endregion

		#region _mtAdView_AdsImpression

		void _mtAdView_AdsImpression (object sender, EventArgs e)
		{
		}

		#endregion

		#region _mtAdView_AdsClosed

		void _mtAdView_AdsClosed (object sender, EventArgs e)
		{
		}

		#endregion

		#region _mtAdView_AdsClicked

		void _mtAdView_AdsClicked (object sender, EventArgs e)
		{
		}

		#endregion

		#region _mtAdView_AdsFailedToLoad

		void _mtAdView_AdsFailedToLoad (object sender, MTEventArgs e)
		{
		}

		#endregion

		#region _mtAdView_AdsLoaded

		void _mtAdView_AdsLoaded (object sender, EventArgs e)
		{
		}

		#endregion

		#region _mtAdView_OnLoaded

		/// <summary>
		/// An AdsId assigned after this point reaches the view, but this code makes no new LoadAd
		/// call for it.
		/// </summary>
		void _mtAdView_OnLoaded (object sender, EventArgs e)
		{
			_mtAdView.LoadAd ();
		}

		#endregion
	}
}
