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

		public string AdsId {
      get {
        return __adsId;
      } set {
        __adsId = value;
        var adsId = __adsId;
        _mtAdView.AdsId = adsId;
      }
		}

		#endregion

		#region Constructor

		public HorizontalBannerAd ()
		{
			InitializeComponent ();
		}

		#endregion

		#region _mtAdView_AdVOpened

		void _mtAdView_AdVOpened (object sender, EventArgs e)
		{
		}

		#endregion

		#region _mtAdView_AdVImpression

		void _mtAdView_AdVImpression (object sender, EventArgs e)
		{
		}

		#endregion

		#region _mtAdView_AdVClosed

		void _mtAdView_AdVClosed (object sender, EventArgs e)
		{
		}

		#endregion

		#region _mtAdView_AdsClicked

		void _mtAdView_AdsClicked (object sender, EventArgs e)
		{
		}

		#endregion

		#region _mtAdView_AdFailedToLoad

		void _mtAdView_AdFailedToLoad (object sender, MTEventArgs e)
		{
		}

		#endregion

		#region _mtAdView_AdLoaded

		void _mtAdView_AdLoaded (object sender, EventArgs e)
		{
		}

		#endregion

		#region _mtAdView_OnLoaded

		void _mtAdView_OnLoaded (object sender, EventArgs e)
		{
			_mtAdView.LoadAd ();
		}

		#endregion
	}
}
