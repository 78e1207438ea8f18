using global::System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Plugin.MauiMTAdmob.Controls;

namespace Common.Ads
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
	public partial class HorizontalBannerAd : Microsoft.Maui.Controls.ContentView
	{
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private Plugin.MauiMTAdmob.Controls.MTAdView _mtAdView;

		/// <summary>
		/// Initializes the component.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		[global::System.Diagnostics.CodeAnalysis.MemberNotNullAttribute(nameof(_mtAdView))]
		private void InitializeComponent()
		{
			#pragma warning disable CA1416
			var __MTAdView_MTAdView1 = new Plugin.MauiMTAdmob.Controls.MTAdView
			{
			};
			NameScope.SetNameScope(this, NameScope.GetNameScope(this) ?? new NameScope());
			NameScope.SetNameScope(__MTAdView_MTAdView1, NameScope.GetNameScope(this));
			(NameScope.GetNameScope(__MTAdView_MTAdView1)).RegisterName("_mtAdView", __MTAdView_MTAdView1);
			if (__MTAdView_MTAdView1.StyleId is null)
				__MTAdView_MTAdView1.StyleId = "_mtAdView";
			_mtAdView = __MTAdView_MTAdView1;
			__MTAdView_MTAdView1.SetValue(Plugin.MauiMTAdmob.Controls.MTAdView.AdSizeProperty, Plugin.MauiMTAdmob.Extra.BannerSize.Banner);
			__MTAdView_MTAdView1.AdsClicked += _mtAdView_AdsClicked;
			__MTAdView_MTAdView1.AdsClosed += _mtAdView_AdsClosed;
			__MTAdView_MTAdView1.AdsFailedToLoad += _mtAdView_AdsFailedToLoad;
			__MTAdView_MTAdView1.AdsImpression += _mtAdView_AdsImpression;
			__MTAdView_MTAdView1.AdsLoaded += _mtAdView_AdsLoaded;
			__MTAdView_MTAdView1.AdsOpened += _mtAdView_AdsOpened;
			__MTAdView_MTAdView1.Loaded += _mtAdView_OnLoaded;
			this.SetValue(Microsoft.Maui.Controls.ContentView.ContentProperty, __MTAdView_MTAdView1);
			#pragma warning restore CA1416
		}
	}
}
