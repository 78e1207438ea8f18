using global::System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;

namespace TouchGame.UI.Common.Controls
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
	public partial class CategoryOrGameItem : Microsoft.Maui.Controls.ContentView
	{
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private Microsoft.Maui.Controls.Grid _imageGrid;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private Microsoft.Maui.Controls.Image _image;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private Microsoft.Maui.Controls.Grid _detailsGrid;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private Microsoft.Maui.Controls.Label _nameLabel;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private Microsoft.Maui.Controls.Label _progressLabel;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private TouchGame.UI.Common.Controls.StarsControl _starsControl;

		/// <summary>
		/// Initializes the component.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		[global::System.Diagnostics.CodeAnalysis.MemberNotNullAttribute(nameof(_imageGrid), nameof(_image), nameof(_detailsGrid), nameof(_nameLabel), nameof(_progressLabel), nameof(_starsControl))]
		private void InitializeComponent()
		{
			#pragma warning disable CA1416
			var __columnDefinition1 = new Microsoft.Maui.Controls.ColumnDefinition();
			var __columnDefinition2 = new Microsoft.Maui.Controls.ColumnDefinition();
			var __Grid_Grid1 = new MR.Gestures.Grid
			{
			};
			var __Grid_Grid2 = new Microsoft.Maui.Controls.Grid
			{
			};
			var __Image_Image1 = new Microsoft.Maui.Controls.Image
			{
			};
			var __Grid_Grid3 = new Microsoft.Maui.Controls.Grid
			{
			};
			var __AbsoluteLayout_AbsoluteLayout1 = new Microsoft.Maui.Controls.AbsoluteLayout
			{
			};
			var __Label_Label1 = new Microsoft.Maui.Controls.Label
			{
			};
			var __Label_Label2 = new Microsoft.Maui.Controls.Label
			{
			};
			var __StarsControl_StarsControl1 = new TouchGame.UI.Common.Controls.StarsControl
			{
			};
			NameScope.SetNameScope(this, NameScope.GetNameScope(this) ?? new NameScope());
			NameScope.SetNameScope(__Grid_Grid2, NameScope.GetNameScope(this));
			(NameScope.GetNameScope(__Grid_Grid2)).RegisterName("_imageGrid", __Grid_Grid2);
			if (__Grid_Grid2.StyleId is null)
				__Grid_Grid2.StyleId = "_imageGrid";
			_imageGrid = __Grid_Grid2;
			NameScope.SetNameScope(__Image_Image1, NameScope.GetNameScope(this));
			(NameScope.GetNameScope(__Image_Image1)).RegisterName("_image", __Image_Image1);
			if (__Image_Image1.StyleId is null)
				__Image_Image1.StyleId = "_image";
			_image = __Image_Image1;
			NameScope.SetNameScope(__Grid_Grid3, NameScope.GetNameScope(this));
			(NameScope.GetNameScope(__Grid_Grid3)).RegisterName("_detailsGrid", __Grid_Grid3);
			if (__Grid_Grid3.StyleId is null)
				__Grid_Grid3.StyleId = "_detailsGrid";
			_detailsGrid = __Grid_Grid3;
			NameScope.SetNameScope(__Label_Label1, NameScope.GetNameScope(this));
			(NameScope.GetNameScope(__Label_Label1)).RegisterName("_nameLabel", __Label_Label1);
			if (__Label_Label1.StyleId is null)
				__Label_Label1.StyleId = "_nameLabel";
			_nameLabel = __Label_Label1;
			NameScope.SetNameScope(__Label_Label2, NameScope.GetNameScope(this));
			(NameScope.GetNameScope(__Label_Label2)).RegisterName("_progressLabel", __Label_Label2);
			if (__Label_Label2.StyleId is null)
				__Label_Label2.StyleId = "_progressLabel";
			_progressLabel = __Label_Label2;
			NameScope.SetNameScope(__StarsControl_StarsControl1, NameScope.GetNameScope(this));
			(NameScope.GetNameScope(__StarsControl_StarsControl1)).RegisterName("_starsControl", __StarsControl_StarsControl1);
			if (__StarsControl_StarsControl1.StyleId is null)
				__StarsControl_StarsControl1.StyleId = "_starsControl";
			_starsControl = __StarsControl_StarsControl1;
			__Image_Image1.SetValue(Microsoft.Maui.Controls.View.HorizontalOptionsProperty, Microsoft.Maui.Controls.LayoutOptions.Center);
			__Image_Image1.SetValue(Microsoft.Maui.Controls.View.VerticalOptionsProperty, Microsoft.Maui.Controls.LayoutOptions.Center);
			__Grid_Grid2.SetValue(Microsoft.Maui.Controls.Grid.ColumnProperty, 0);
			__Grid_Grid2.Children.Add(__Image_Image1);
			__Label_Label1.SetValue(Microsoft.Maui.Controls.Label.TextColorProperty, Microsoft.Maui.Graphics.Color.FromArgb("#FFFAFA"));
			__Label_Label1.SetValue(Microsoft.Maui.Controls.AbsoluteLayout.LayoutFlagsProperty, Microsoft.Maui.Layouts.AbsoluteLayoutFlags.WidthProportional);
			__Label_Label1.SetValue(Microsoft.Maui.Controls.Label.LineBreakModeProperty, Microsoft.Maui.LineBreakMode.TailTruncation);
			__Label_Label2.SetValue(Microsoft.Maui.Controls.Label.TextColorProperty, Microsoft.Maui.Graphics.Color.FromArgb("#A9A9A9"));
			__Label_Label2.SetValue(Microsoft.Maui.Controls.AbsoluteLayout.LayoutFlagsProperty, Microsoft.Maui.Layouts.AbsoluteLayoutFlags.WidthProportional);
			__Label_Label2.SetValue(Microsoft.Maui.Controls.Label.LineBreakModeProperty, Microsoft.Maui.LineBreakMode.TailTruncation);
			__StarsControl_StarsControl1.SetValue(Microsoft.Maui.Controls.AbsoluteLayout.LayoutFlagsProperty, Microsoft.Maui.Layouts.AbsoluteLayoutFlags.None);
			__AbsoluteLayout_AbsoluteLayout1.Children.Add(__Label_Label1);
			__AbsoluteLayout_AbsoluteLayout1.Children.Add(__Label_Label2);
			__AbsoluteLayout_AbsoluteLayout1.Children.Add(__StarsControl_StarsControl1);
			__Grid_Grid3.SetValue(Microsoft.Maui.Controls.Grid.ColumnProperty, 1);
			__Grid_Grid3.Children.Add(__AbsoluteLayout_AbsoluteLayout1);
			__Grid_Grid1.SetValue(Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, Microsoft.Maui.Graphics.Color.FromArgb("#3D3D3D"));
			__Grid_Grid1.Tapping += this_OnClick;
			__columnDefinition1.SetValue(Microsoft.Maui.Controls.ColumnDefinition.WidthProperty, Microsoft.Maui.GridLength.Auto);
			__Grid_Grid1.ColumnDefinitions.Add(__columnDefinition1);
			__columnDefinition2.SetValue(Microsoft.Maui.Controls.ColumnDefinition.WidthProperty, Microsoft.Maui.GridLength.Star);
			__Grid_Grid1.ColumnDefinitions.Add(__columnDefinition2);
			__Grid_Grid1.Children.Add(__Grid_Grid2);
			__Grid_Grid1.Children.Add(__Grid_Grid3);
			this.SetValue(Microsoft.Maui.Controls.ContentView.ContentProperty, __Grid_Grid1);
			#pragma warning restore CA1416
		}
	}
}
