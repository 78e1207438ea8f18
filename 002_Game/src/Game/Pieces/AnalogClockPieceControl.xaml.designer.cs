using global::System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;

namespace TouchGame.Game.Pieces
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
	public partial class AnalogClockPieceControl : TouchGame.Game.PieceControl
	{
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private Microsoft.Maui.Controls.Grid _grid;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private Microsoft.Maui.Controls.Image _clockImage;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private Microsoft.Maui.Controls.Image _minuteHand;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private Microsoft.Maui.Controls.Image _hourHand;

		/// <summary>
		/// Initializes the component.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		[global::System.Diagnostics.CodeAnalysis.MemberNotNullAttribute(nameof(_grid), nameof(_clockImage), nameof(_minuteHand), nameof(_hourHand))]
		private void InitializeComponent()
		{
			#pragma warning disable CA1416
			var __Grid_Grid1 = new Microsoft.Maui.Controls.Grid
			{
			};
			var __Image_Image1 = new Microsoft.Maui.Controls.Image
			{
			};
			var __Image_Image2 = new Microsoft.Maui.Controls.Image
			{
			};
			var __Image_Image3 = new Microsoft.Maui.Controls.Image
			{
			};
			NameScope.SetNameScope(this, NameScope.GetNameScope(this) ?? new NameScope());
			NameScope.SetNameScope(__Grid_Grid1, NameScope.GetNameScope(this));
			(NameScope.GetNameScope(__Grid_Grid1)).RegisterName("_grid", __Grid_Grid1);
			if (__Grid_Grid1.StyleId is null)
				__Grid_Grid1.StyleId = "_grid";
			_grid = __Grid_Grid1;
			NameScope.SetNameScope(__Image_Image1, NameScope.GetNameScope(this));
			(NameScope.GetNameScope(__Image_Image1)).RegisterName("_clockImage", __Image_Image1);
			if (__Image_Image1.StyleId is null)
				__Image_Image1.StyleId = "_clockImage";
			_clockImage = __Image_Image1;
			NameScope.SetNameScope(__Image_Image2, NameScope.GetNameScope(this));
			(NameScope.GetNameScope(__Image_Image2)).RegisterName("_minuteHand", __Image_Image2);
			if (__Image_Image2.StyleId is null)
				__Image_Image2.StyleId = "_minuteHand";
			_minuteHand = __Image_Image2;
			NameScope.SetNameScope(__Image_Image3, NameScope.GetNameScope(this));
			(NameScope.GetNameScope(__Image_Image3)).RegisterName("_hourHand", __Image_Image3);
			if (__Image_Image3.StyleId is null)
				__Image_Image3.StyleId = "_hourHand";
			_hourHand = __Image_Image3;
			__Grid_Grid1.Children.Add(__Image_Image1);
			__Grid_Grid1.Children.Add(__Image_Image2);
			__Grid_Grid1.Children.Add(__Image_Image3);
			this.Children.Add(__Grid_Grid1);
			#pragma warning restore CA1416
		}
	}
}
