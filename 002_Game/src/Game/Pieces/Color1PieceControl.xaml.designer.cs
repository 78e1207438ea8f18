using global::System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;

namespace TouchGame.Game.Pieces
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
	public partial class Color1PieceControl : TouchGame.Game.PieceControl
	{
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private Microsoft.Maui.Controls.Grid _grid;

		/// <summary>
		/// Initializes the component.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		[global::System.Diagnostics.CodeAnalysis.MemberNotNullAttribute(nameof(_grid))]
		private void InitializeComponent()
		{
			#pragma warning disable CA1416
			var __Grid_Grid1 = new Microsoft.Maui.Controls.Grid
			{
			};
			NameScope.SetNameScope(this, NameScope.GetNameScope(this) ?? new NameScope());
			NameScope.SetNameScope(__Grid_Grid1, NameScope.GetNameScope(this));
			(NameScope.GetNameScope(__Grid_Grid1)).RegisterName("_grid", __Grid_Grid1);
			if (__Grid_Grid1.StyleId is null)
				__Grid_Grid1.StyleId = "_grid";
			_grid = __Grid_Grid1;
			this.Children.Add(__Grid_Grid1);
			#pragma warning restore CA1416
		}
	}
}
