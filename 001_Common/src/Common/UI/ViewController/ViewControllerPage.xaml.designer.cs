using global::System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;

namespace Common.UI.ViewController
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
	public partial class ViewControllerPage : Microsoft.Maui.Controls.ContentPage, IViewController
	{
		/// <summary>
		/// Initializes the component.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		[global::System.Diagnostics.CodeAnalysis.MemberNotNullAttribute(nameof(_grid))]
		private void InitializeComponent()
		{
			#pragma warning disable CA1416
			var __rowDefinition1 = new Microsoft.Maui.Controls.RowDefinition();
			var __columnDefinition1 = new Microsoft.Maui.Controls.ColumnDefinition();
			var __Grid_Grid1 = new Microsoft.Maui.Controls.Grid
			{
			};
			NameScope.SetNameScope(this, NameScope.GetNameScope(this) ?? new NameScope());
			NameScope.SetNameScope(__Grid_Grid1, NameScope.GetNameScope(this));
			(NameScope.GetNameScope(__Grid_Grid1)).RegisterName("_grid", __Grid_Grid1);
			if (__Grid_Grid1.StyleId is null)
				__Grid_Grid1.StyleId = "_grid";
			_grid = __Grid_Grid1;
			this.Appearing += ViewControllerPage_OnAppearing;
			__rowDefinition1.SetValue(Microsoft.Maui.Controls.RowDefinition.HeightProperty, Microsoft.Maui.GridLength.Star);
			__Grid_Grid1.RowDefinitions.Add(__rowDefinition1);
			__columnDefinition1.SetValue(Microsoft.Maui.Controls.ColumnDefinition.WidthProperty, Microsoft.Maui.GridLength.Star);
			__Grid_Grid1.ColumnDefinitions.Add(__columnDefinition1);
			this.SetValue(Microsoft.Maui.Controls.ContentPage.ContentProperty, __Grid_Grid1);
			#pragma warning restore CA1416
		}
	}
}
