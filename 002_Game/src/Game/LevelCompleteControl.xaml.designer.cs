using global::System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;

namespace TouchGame.Game
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
	public partial class LevelCompleteControl : Microsoft.Maui.Controls.ContentView
	{
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private Microsoft.Maui.Controls.Grid _grid;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private Microsoft.Maui.Controls.Grid _centerGrid;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private TouchGame.UI.Common.Controls.StarsControl _starsControl;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private Microsoft.Maui.Controls.Grid _buttonsGrid;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private MR.Gestures.Grid _levelsButton;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private Microsoft.Maui.Controls.Image _levelsButtonImage;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private MR.Gestures.Grid _replayButton;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private Microsoft.Maui.Controls.Image _replayButtonImage;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private MR.Gestures.Grid _nextOrLevelsButton;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private Microsoft.Maui.Controls.Image _levelsButton2Image;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private Microsoft.Maui.Controls.Image _nextButtonImage;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private Microsoft.Maui.Controls.Grid _adGridTop;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private Microsoft.Maui.Controls.Grid _adGridBottom;

		/// <summary>
		/// Initializes the component.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		[global::System.Diagnostics.CodeAnalysis.MemberNotNullAttribute(nameof(_grid), nameof(_centerGrid), nameof(_starsControl), nameof(_buttonsGrid), nameof(_levelsButton), nameof(_levelsButtonImage), nameof(_replayButton), nameof(_replayButtonImage), nameof(_nextOrLevelsButton), nameof(_levelsButton2Image), nameof(_nextButtonImage), nameof(_adGridTop), nameof(_adGridBottom))]
		private void InitializeComponent()
		{
			#pragma warning disable CA1416
			var __Grid_Grid1 = new Microsoft.Maui.Controls.Grid
			{
			};
			var __Grid_Grid2 = new Microsoft.Maui.Controls.Grid
			{
			};
			var __rowDefinition1 = new Microsoft.Maui.Controls.RowDefinition();
			var __rowDefinition2 = new Microsoft.Maui.Controls.RowDefinition();
			var __Grid_Grid3 = new Microsoft.Maui.Controls.Grid
			{
			};
			var __Grid_Grid4 = new Microsoft.Maui.Controls.Grid
			{
			};
			var __StarsControl_StarsControl1 = new TouchGame.UI.Common.Controls.StarsControl
			{
			};
			var __columnDefinition1 = new Microsoft.Maui.Controls.ColumnDefinition();
			var __columnDefinition2 = new Microsoft.Maui.Controls.ColumnDefinition();
			var __columnDefinition3 = new Microsoft.Maui.Controls.ColumnDefinition();
			var __columnDefinition4 = new Microsoft.Maui.Controls.ColumnDefinition();
			var __columnDefinition5 = new Microsoft.Maui.Controls.ColumnDefinition();
			var __Grid_Grid5 = new Microsoft.Maui.Controls.Grid
			{
			};
			var __Grid_Grid6 = new MR.Gestures.Grid
			{
			};
			var __Image_Image1 = new Microsoft.Maui.Controls.Image
			{
			};
			var __Grid_Grid7 = new MR.Gestures.Grid
			{
			};
			var __Image_Image2 = new Microsoft.Maui.Controls.Image
			{
			};
			var __Grid_Grid8 = new MR.Gestures.Grid
			{
			};
			var __Image_Image3 = new Microsoft.Maui.Controls.Image
			{
			};
			var __Image_Image4 = new Microsoft.Maui.Controls.Image
			{
			};
			var __Grid_Grid9 = new Microsoft.Maui.Controls.Grid
			{
			};
			var __Grid_Grid10 = new Microsoft.Maui.Controls.Grid
			{
			};
			NameScope.SetNameScope(this, NameScope.GetNameScope(this) ?? new NameScope());
			NameScope.SetNameScope(__Grid_Grid1, NameScope.GetNameScope(this));
			(NameScope.GetNameScope(__Grid_Grid1)).RegisterName("_grid", __Grid_Grid1);
			if (__Grid_Grid1.StyleId is null)
				__Grid_Grid1.StyleId = "_grid";
			_grid = __Grid_Grid1;
			NameScope.SetNameScope(__Grid_Grid3, NameScope.GetNameScope(this));
			(NameScope.GetNameScope(__Grid_Grid3)).RegisterName("_centerGrid", __Grid_Grid3);
			if (__Grid_Grid3.StyleId is null)
				__Grid_Grid3.StyleId = "_centerGrid";
			_centerGrid = __Grid_Grid3;
			NameScope.SetNameScope(__StarsControl_StarsControl1, NameScope.GetNameScope(this));
			(NameScope.GetNameScope(__StarsControl_StarsControl1)).RegisterName("_starsControl", __StarsControl_StarsControl1);
			if (__StarsControl_StarsControl1.StyleId is null)
				__StarsControl_StarsControl1.StyleId = "_starsControl";
			_starsControl = __StarsControl_StarsControl1;
			NameScope.SetNameScope(__Grid_Grid5, NameScope.GetNameScope(this));
			(NameScope.GetNameScope(__Grid_Grid5)).RegisterName("_buttonsGrid", __Grid_Grid5);
			if (__Grid_Grid5.StyleId is null)
				__Grid_Grid5.StyleId = "_buttonsGrid";
			_buttonsGrid = __Grid_Grid5;
			NameScope.SetNameScope(__Grid_Grid6, NameScope.GetNameScope(this));
			(NameScope.GetNameScope(__Grid_Grid6)).RegisterName("_levelsButton", __Grid_Grid6);
			if (__Grid_Grid6.StyleId is null)
				__Grid_Grid6.StyleId = "_levelsButton";
			_levelsButton = __Grid_Grid6;
			NameScope.SetNameScope(__Image_Image1, NameScope.GetNameScope(this));
			(NameScope.GetNameScope(__Image_Image1)).RegisterName("_levelsButtonImage", __Image_Image1);
			if (__Image_Image1.StyleId is null)
				__Image_Image1.StyleId = "_levelsButtonImage";
			_levelsButtonImage = __Image_Image1;
			NameScope.SetNameScope(__Grid_Grid7, NameScope.GetNameScope(this));
			(NameScope.GetNameScope(__Grid_Grid7)).RegisterName("_replayButton", __Grid_Grid7);
			if (__Grid_Grid7.StyleId is null)
				__Grid_Grid7.StyleId = "_replayButton";
			_replayButton = __Grid_Grid7;
			NameScope.SetNameScope(__Image_Image2, NameScope.GetNameScope(this));
			(NameScope.GetNameScope(__Image_Image2)).RegisterName("_replayButtonImage", __Image_Image2);
			if (__Image_Image2.StyleId is null)
				__Image_Image2.StyleId = "_replayButtonImage";
			_replayButtonImage = __Image_Image2;
			NameScope.SetNameScope(__Grid_Grid8, NameScope.GetNameScope(this));
			(NameScope.GetNameScope(__Grid_Grid8)).RegisterName("_nextOrLevelsButton", __Grid_Grid8);
			if (__Grid_Grid8.StyleId is null)
				__Grid_Grid8.StyleId = "_nextOrLevelsButton";
			_nextOrLevelsButton = __Grid_Grid8;
			NameScope.SetNameScope(__Image_Image3, NameScope.GetNameScope(this));
			(NameScope.GetNameScope(__Image_Image3)).RegisterName("_levelsButton2Image", __Image_Image3);
			if (__Image_Image3.StyleId is null)
				__Image_Image3.StyleId = "_levelsButton2Image";
			_levelsButton2Image = __Image_Image3;
			NameScope.SetNameScope(__Image_Image4, NameScope.GetNameScope(this));
			(NameScope.GetNameScope(__Image_Image4)).RegisterName("_nextButtonImage", __Image_Image4);
			if (__Image_Image4.StyleId is null)
				__Image_Image4.StyleId = "_nextButtonImage";
			_nextButtonImage = __Image_Image4;
			NameScope.SetNameScope(__Grid_Grid9, NameScope.GetNameScope(this));
			(NameScope.GetNameScope(__Grid_Grid9)).RegisterName("_adGridTop", __Grid_Grid9);
			if (__Grid_Grid9.StyleId is null)
				__Grid_Grid9.StyleId = "_adGridTop";
			_adGridTop = __Grid_Grid9;
			NameScope.SetNameScope(__Grid_Grid10, NameScope.GetNameScope(this));
			(NameScope.GetNameScope(__Grid_Grid10)).RegisterName("_adGridBottom", __Grid_Grid10);
			if (__Grid_Grid10.StyleId is null)
				__Grid_Grid10.StyleId = "_adGridBottom";
			_adGridBottom = __Grid_Grid10;
			__Grid_Grid2.SetValue(Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, Microsoft.Maui.Graphics.Color.FromArgb("#AA000000"));
			__Grid_Grid4.SetValue(Microsoft.Maui.Controls.Grid.RowProperty, 0);
			__Grid_Grid4.Children.Add(__StarsControl_StarsControl1);
			__Grid_Grid6.SetValue(Microsoft.Maui.Controls.Grid.ColumnProperty, 1);
			__Grid_Grid6.Tapping += _levelsButton_OnClick;
			__Grid_Grid6.Children.Add(__Image_Image1);
			__Grid_Grid7.SetValue(Microsoft.Maui.Controls.Grid.ColumnProperty, 2);
			__Grid_Grid7.Tapping += _replayButton_OnClick;
			__Grid_Grid7.Children.Add(__Image_Image2);
			__Grid_Grid8.SetValue(Microsoft.Maui.Controls.Grid.ColumnProperty, 3);
			__Grid_Grid8.Tapping += _nextOrLevelsButton_OnClick;
			__Grid_Grid8.Children.Add(__Image_Image3);
			__Grid_Grid8.Children.Add(__Image_Image4);
			__Grid_Grid5.SetValue(Microsoft.Maui.Controls.Grid.RowProperty, 1);
			__columnDefinition1.SetValue(Microsoft.Maui.Controls.ColumnDefinition.WidthProperty, Microsoft.Maui.GridLength.Star);
			__Grid_Grid5.ColumnDefinitions.Add(__columnDefinition1);
			__columnDefinition2.SetValue(Microsoft.Maui.Controls.ColumnDefinition.WidthProperty, Microsoft.Maui.GridLength.Auto);
			__Grid_Grid5.ColumnDefinitions.Add(__columnDefinition2);
			__columnDefinition3.SetValue(Microsoft.Maui.Controls.ColumnDefinition.WidthProperty, Microsoft.Maui.GridLength.Auto);
			__Grid_Grid5.ColumnDefinitions.Add(__columnDefinition3);
			__columnDefinition4.SetValue(Microsoft.Maui.Controls.ColumnDefinition.WidthProperty, Microsoft.Maui.GridLength.Auto);
			__Grid_Grid5.ColumnDefinitions.Add(__columnDefinition4);
			__columnDefinition5.SetValue(Microsoft.Maui.Controls.ColumnDefinition.WidthProperty, Microsoft.Maui.GridLength.Star);
			__Grid_Grid5.ColumnDefinitions.Add(__columnDefinition5);
			__Grid_Grid5.Children.Add(__Grid_Grid6);
			__Grid_Grid5.Children.Add(__Grid_Grid7);
			__Grid_Grid5.Children.Add(__Grid_Grid8);
			__Grid_Grid3.SetValue(Microsoft.Maui.Controls.View.VerticalOptionsProperty, Microsoft.Maui.Controls.LayoutOptions.Center);
			__Grid_Grid3.SetValue(Microsoft.Maui.Controls.View.HorizontalOptionsProperty, Microsoft.Maui.Controls.LayoutOptions.Center);
			__rowDefinition1.SetValue(Microsoft.Maui.Controls.RowDefinition.HeightProperty, Microsoft.Maui.GridLength.Auto);
			__Grid_Grid3.RowDefinitions.Add(__rowDefinition1);
			__rowDefinition2.SetValue(Microsoft.Maui.Controls.RowDefinition.HeightProperty, Microsoft.Maui.GridLength.Auto);
			__Grid_Grid3.RowDefinitions.Add(__rowDefinition2);
			__Grid_Grid3.Children.Add(__Grid_Grid4);
			__Grid_Grid3.Children.Add(__Grid_Grid5);
			__Grid_Grid9.SetValue(Microsoft.Maui.Controls.View.VerticalOptionsProperty, Microsoft.Maui.Controls.LayoutOptions.Start);
			__Grid_Grid9.SetValue(Microsoft.Maui.Controls.View.HorizontalOptionsProperty, Microsoft.Maui.Controls.LayoutOptions.Center);
			__Grid_Grid10.SetValue(Microsoft.Maui.Controls.View.VerticalOptionsProperty, Microsoft.Maui.Controls.LayoutOptions.End);
			__Grid_Grid10.SetValue(Microsoft.Maui.Controls.View.HorizontalOptionsProperty, Microsoft.Maui.Controls.LayoutOptions.Center);
			__Grid_Grid1.Children.Add(__Grid_Grid2);
			__Grid_Grid1.Children.Add(__Grid_Grid3);
			__Grid_Grid1.Children.Add(__Grid_Grid9);
			__Grid_Grid1.Children.Add(__Grid_Grid10);
			this.SetValue(Microsoft.Maui.Controls.ContentView.ContentProperty, __Grid_Grid1);
			#pragma warning restore CA1416
		}
	}
}
