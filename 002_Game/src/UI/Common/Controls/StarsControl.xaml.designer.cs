using global::System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;

namespace TouchGame.UI.Common.Controls
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
	public partial class StarsControl : Microsoft.Maui.Controls.ContentView
	{
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private Microsoft.Maui.Controls.Grid _grid;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private Microsoft.Maui.Controls.Image _starsImage;

		/// <summary>
		/// Initializes the component.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		[global::System.Diagnostics.CodeAnalysis.MemberNotNullAttribute(nameof(_grid), nameof(_starsImage))]
		private void InitializeComponent()
		{
			#pragma warning disable CA1416
			var __Grid_Grid1 = new Microsoft.Maui.Controls.Grid
			{
			};
			var __Image_Image1 = new Microsoft.Maui.Controls.Image
			{
			};
			NameScope.SetNameScope(this, NameScope.GetNameScope(this) ?? new NameScope());
			NameScope.SetNameScope(__Grid_Grid1, NameScope.GetNameScope(this));
			(NameScope.GetNameScope(__Grid_Grid1)).RegisterName("_grid", __Grid_Grid1);
			if (__Grid_Grid1.StyleId is null)
				__Grid_Grid1.StyleId = "_grid";
			_grid = __Grid_Grid1;
			NameScope.SetNameScope(__Image_Image1, NameScope.GetNameScope(this));
			(NameScope.GetNameScope(__Image_Image1)).RegisterName("_starsImage", __Image_Image1);
			if (__Image_Image1.StyleId is null)
				__Image_Image1.StyleId = "_starsImage";
			_starsImage = __Image_Image1;
			__Grid_Grid1.Children.Add(__Image_Image1);
			this.SetValue(Microsoft.Maui.Controls.ContentView.ContentProperty, __Grid_Grid1);
			#pragma warning restore CA1416
		}
	}
}
