using global::System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;

namespace TouchGame.UI.Common.Controls
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
	public partial class LevelItem : Microsoft.Maui.Controls.ContentView
	{
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private Microsoft.Maui.Controls.Grid _leftGrid;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private Microsoft.Maui.Controls.Grid _levelNumberGrid;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private Microsoft.Maui.Controls.Label _levelNumberLabel;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private Microsoft.Maui.Controls.Image _levelImage;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private Microsoft.Maui.Controls.Image _lockImage;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private Microsoft.Maui.Controls.Grid _starsGrid;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private TouchGame.UI.Common.Controls.StarsControl _starsControl;

		/// <summary>
		/// Initializes the component.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		[global::System.Diagnostics.CodeAnalysis.MemberNotNullAttribute(nameof(_leftGrid), nameof(_levelNumberGrid), nameof(_levelNumberLabel), nameof(_levelImage), nameof(_lockImage), nameof(_starsGrid), nameof(_starsControl))]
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
			var __Grid_Grid3 = new Microsoft.Maui.Controls.Grid
			{
			};
			var __Label_Label1 = new Microsoft.Maui.Controls.Label
			{
			};
			var __Image_Image1 = new Microsoft.Maui.Controls.Image
			{
			};
			var __Image_Image2 = new Microsoft.Maui.Controls.Image
			{
			};
			var __Grid_Grid4 = new Microsoft.Maui.Controls.Grid
			{
			};
			var __StarsControl_StarsControl1 = new TouchGame.UI.Common.Controls.StarsControl
			{
			};
			NameScope.SetNameScope(this, NameScope.GetNameScope(this) ?? new NameScope());
			NameScope.SetNameScope(__Grid_Grid2, NameScope.GetNameScope(this));
			(NameScope.GetNameScope(__Grid_Grid2)).RegisterName("_leftGrid", __Grid_Grid2);
			if (__Grid_Grid2.StyleId is null)
				__Grid_Grid2.StyleId = "_leftGrid";
			_leftGrid = __Grid_Grid2;
			NameScope.SetNameScope(__Grid_Grid3, NameScope.GetNameScope(this));
			(NameScope.GetNameScope(__Grid_Grid3)).RegisterName("_levelNumberGrid", __Grid_Grid3);
			if (__Grid_Grid3.StyleId is null)
				__Grid_Grid3.StyleId = "_levelNumberGrid";
			_levelNumberGrid = __Grid_Grid3;
			NameScope.SetNameScope(__Label_Label1, NameScope.GetNameScope(this));
			(NameScope.GetNameScope(__Label_Label1)).RegisterName("_levelNumberLabel", __Label_Label1);
			if (__Label_Label1.StyleId is null)
				__Label_Label1.StyleId = "_levelNumberLabel";
			_levelNumberLabel = __Label_Label1;
			NameScope.SetNameScope(__Image_Image1, NameScope.GetNameScope(this));
			(NameScope.GetNameScope(__Image_Image1)).RegisterName("_levelImage", __Image_Image1);
			if (__Image_Image1.StyleId is null)
				__Image_Image1.StyleId = "_levelImage";
			_levelImage = __Image_Image1;
			NameScope.SetNameScope(__Image_Image2, NameScope.GetNameScope(this));
			(NameScope.GetNameScope(__Image_Image2)).RegisterName("_lockImage", __Image_Image2);
			if (__Image_Image2.StyleId is null)
				__Image_Image2.StyleId = "_lockImage";
			_lockImage = __Image_Image2;
			NameScope.SetNameScope(__Grid_Grid4, NameScope.GetNameScope(this));
			(NameScope.GetNameScope(__Grid_Grid4)).RegisterName("_starsGrid", __Grid_Grid4);
			if (__Grid_Grid4.StyleId is null)
				__Grid_Grid4.StyleId = "_starsGrid";
			_starsGrid = __Grid_Grid4;
			NameScope.SetNameScope(__StarsControl_StarsControl1, NameScope.GetNameScope(this));
			(NameScope.GetNameScope(__StarsControl_StarsControl1)).RegisterName("_starsControl", __StarsControl_StarsControl1);
			if (__StarsControl_StarsControl1.StyleId is null)
				__StarsControl_StarsControl1.StyleId = "_starsControl";
			_starsControl = __StarsControl_StarsControl1;
			__Label_Label1.SetValue(Microsoft.Maui.Controls.Label.FontAttributesProperty, Microsoft.Maui.Controls.FontAttributes.Bold);
			__Label_Label1.SetValue(Microsoft.Maui.Controls.View.HorizontalOptionsProperty, Microsoft.Maui.Controls.LayoutOptions.Center);
			__Label_Label1.SetValue(Microsoft.Maui.Controls.View.VerticalOptionsProperty, Microsoft.Maui.Controls.LayoutOptions.Center);
			__Label_Label1.SetValue(Microsoft.Maui.Controls.Label.TextColorProperty, Microsoft.Maui.Graphics.Colors.Black);
			__Grid_Grid3.SetValue(Microsoft.Maui.Controls.View.HorizontalOptionsProperty, Microsoft.Maui.Controls.LayoutOptions.Fill);
			__Grid_Grid3.SetValue(Microsoft.Maui.Controls.View.VerticalOptionsProperty, Microsoft.Maui.Controls.LayoutOptions.Fill);
			__Grid_Grid3.SetValue(Microsoft.Maui.Controls.VisualElement.InputTransparentProperty, true);
			__Grid_Grid3.Children.Add(__Label_Label1);
			__Image_Image1.SetValue(Microsoft.Maui.Controls.View.HorizontalOptionsProperty, Microsoft.Maui.Controls.LayoutOptions.Fill);
			__Image_Image1.SetValue(Microsoft.Maui.Controls.View.VerticalOptionsProperty, Microsoft.Maui.Controls.LayoutOptions.Fill);
			__Image_Image1.SetValue(Microsoft.Maui.Controls.Image.AspectProperty, Microsoft.Maui.Aspect.AspectFill);
			__Image_Image2.SetValue(Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, false);
			__Image_Image2.SetValue(Microsoft.Maui.Controls.View.HorizontalOptionsProperty, Microsoft.Maui.Controls.LayoutOptions.End);
			__Image_Image2.SetValue(Microsoft.Maui.Controls.View.VerticalOptionsProperty, Microsoft.Maui.Controls.LayoutOptions.End);
			__Grid_Grid2.SetValue(Microsoft.Maui.Controls.Grid.ColumnProperty, 0);
			__Grid_Grid2.Children.Add(__Grid_Grid3);
			__Grid_Grid2.Children.Add(__Image_Image1);
			__Grid_Grid2.Children.Add(__Image_Image2);
			__Grid_Grid4.SetValue(Microsoft.Maui.Controls.Grid.ColumnProperty, 1);
			__Grid_Grid4.Children.Add(__StarsControl_StarsControl1);
			__Grid_Grid1.SetValue(Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, Microsoft.Maui.Graphics.Color.FromArgb("#3D3D3D"));
			__Grid_Grid1.Tapping += this_OnClick;
			__columnDefinition1.SetValue(Microsoft.Maui.Controls.ColumnDefinition.WidthProperty, Microsoft.Maui.GridLength.Auto);
			__Grid_Grid1.ColumnDefinitions.Add(__columnDefinition1);
			__columnDefinition2.SetValue(Microsoft.Maui.Controls.ColumnDefinition.WidthProperty, Microsoft.Maui.GridLength.Star);
			__Grid_Grid1.ColumnDefinitions.Add(__columnDefinition2);
			__Grid_Grid1.Children.Add(__Grid_Grid2);
			__Grid_Grid1.Children.Add(__Grid_Grid4);
			this.SetValue(Microsoft.Maui.Controls.ContentView.ContentProperty, __Grid_Grid1);
			#pragma warning restore CA1416
		}
	}
}
