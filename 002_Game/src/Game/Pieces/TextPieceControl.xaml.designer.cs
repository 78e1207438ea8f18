using global::System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;

namespace TouchGame.Game.Pieces
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
	public partial class TextPieceControl : TouchGame.Game.PieceControl
	{
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private Microsoft.Maui.Controls.Grid _grid;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private Microsoft.Maui.Controls.Grid _textGrid;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private Microsoft.Maui.Controls.Label _textTextBlock;

		/// <summary>
		/// Initializes the component.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		[global::System.Diagnostics.CodeAnalysis.MemberNotNullAttribute(nameof(_grid), nameof(_textGrid), nameof(_textTextBlock))]
		private void InitializeComponent()
		{
			#pragma warning disable CA1416
			var __Grid_Grid1 = new Microsoft.Maui.Controls.Grid
			{
			};
			var __Grid_Grid2 = new Microsoft.Maui.Controls.Grid
			{
			};
			var __Label_Label1 = new Microsoft.Maui.Controls.Label
			{
			};
			NameScope.SetNameScope(this, NameScope.GetNameScope(this) ?? new NameScope());
			NameScope.SetNameScope(__Grid_Grid1, NameScope.GetNameScope(this));
			(NameScope.GetNameScope(__Grid_Grid1)).RegisterName("_grid", __Grid_Grid1);
			if (__Grid_Grid1.StyleId is null)
				__Grid_Grid1.StyleId = "_grid";
			_grid = __Grid_Grid1;
			NameScope.SetNameScope(__Grid_Grid2, NameScope.GetNameScope(this));
			(NameScope.GetNameScope(__Grid_Grid2)).RegisterName("_textGrid", __Grid_Grid2);
			if (__Grid_Grid2.StyleId is null)
				__Grid_Grid2.StyleId = "_textGrid";
			_textGrid = __Grid_Grid2;
			NameScope.SetNameScope(__Label_Label1, NameScope.GetNameScope(this));
			(NameScope.GetNameScope(__Label_Label1)).RegisterName("_textTextBlock", __Label_Label1);
			if (__Label_Label1.StyleId is null)
				__Label_Label1.StyleId = "_textTextBlock";
			_textTextBlock = __Label_Label1;
			__Label_Label1.SetValue(Microsoft.Maui.Controls.Label.FontSizeProperty, 10D);
			__Grid_Grid2.SetValue(Microsoft.Maui.Controls.View.VerticalOptionsProperty, Microsoft.Maui.Controls.LayoutOptions.Center);
			__Grid_Grid2.SetValue(Microsoft.Maui.Controls.View.HorizontalOptionsProperty, Microsoft.Maui.Controls.LayoutOptions.Center);
			__Grid_Grid2.SizeChanged += _textGrid_SizeChanged;
			__Grid_Grid2.Children.Add(__Label_Label1);
			__Grid_Grid1.SetValue(Microsoft.Maui.Controls.Layout.PaddingProperty, new Microsoft.Maui.Thickness(3));
			__Grid_Grid1.SizeChanged += _grid_SizeChanged;
			__Grid_Grid1.Children.Add(__Grid_Grid2);
			this.Children.Add(__Grid_Grid1);
			#pragma warning restore CA1416
		}
	}
}
