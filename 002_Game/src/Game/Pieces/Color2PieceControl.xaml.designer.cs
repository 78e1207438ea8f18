using global::System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;

namespace TouchGame.Game.Pieces
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
	public partial class Color2PieceControl : TouchGame.Game.PieceControl
	{
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private Microsoft.Maui.Controls.BoxView _colorBoxView1;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private Microsoft.Maui.Controls.BoxView _colorBoxView2;

		/// <summary>
		/// Initializes the component.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		[global::System.Diagnostics.CodeAnalysis.MemberNotNullAttribute(nameof(_colorBoxView1), nameof(_colorBoxView2))]
		private void InitializeComponent()
		{
			#pragma warning disable CA1416
			var __columnDefinition1 = new Microsoft.Maui.Controls.ColumnDefinition();
			var __columnDefinition2 = new Microsoft.Maui.Controls.ColumnDefinition();
			var __columnDefinition3 = new Microsoft.Maui.Controls.ColumnDefinition();
			var __Grid_Grid1 = new Microsoft.Maui.Controls.Grid
			{
			};
			var __BoxView_BoxView1 = new Microsoft.Maui.Controls.BoxView
			{
			};
			var __BoxView_BoxView2 = new Microsoft.Maui.Controls.BoxView
			{
			};
			var __BoxView_BoxView3 = new Microsoft.Maui.Controls.BoxView
			{
			};
			NameScope.SetNameScope(this, NameScope.GetNameScope(this) ?? new NameScope());
			NameScope.SetNameScope(__BoxView_BoxView1, NameScope.GetNameScope(this));
			(NameScope.GetNameScope(__BoxView_BoxView1)).RegisterName("_colorBoxView1", __BoxView_BoxView1);
			if (__BoxView_BoxView1.StyleId is null)
				__BoxView_BoxView1.StyleId = "_colorBoxView1";
			_colorBoxView1 = __BoxView_BoxView1;
			NameScope.SetNameScope(__BoxView_BoxView3, NameScope.GetNameScope(this));
			(NameScope.GetNameScope(__BoxView_BoxView3)).RegisterName("_colorBoxView2", __BoxView_BoxView3);
			if (__BoxView_BoxView3.StyleId is null)
				__BoxView_BoxView3.StyleId = "_colorBoxView2";
			_colorBoxView2 = __BoxView_BoxView3;
			__BoxView_BoxView1.SetValue(Microsoft.Maui.Controls.Grid.ColumnProperty, 0);
			__BoxView_BoxView2.SetValue(Microsoft.Maui.Controls.Grid.ColumnProperty, 1);
			__BoxView_BoxView2.SetValue(Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, Microsoft.Maui.Graphics.Colors.Black);
			__BoxView_BoxView3.SetValue(Microsoft.Maui.Controls.Grid.ColumnProperty, 2);
			__Grid_Grid1.SetValue(Microsoft.Maui.Controls.Grid.ColumnSpacingProperty, 0D);
			__columnDefinition1.SetValue(Microsoft.Maui.Controls.ColumnDefinition.WidthProperty, Microsoft.Maui.GridLength.Star);
			__Grid_Grid1.ColumnDefinitions.Add(__columnDefinition1);
			__columnDefinition2.SetValue(Microsoft.Maui.Controls.ColumnDefinition.WidthProperty, new Microsoft.Maui.GridLength(2, Microsoft.Maui.GridUnitType.Absolute));
			__Grid_Grid1.ColumnDefinitions.Add(__columnDefinition2);
			__columnDefinition3.SetValue(Microsoft.Maui.Controls.ColumnDefinition.WidthProperty, Microsoft.Maui.GridLength.Star);
			__Grid_Grid1.ColumnDefinitions.Add(__columnDefinition3);
			__Grid_Grid1.Children.Add(__BoxView_BoxView1);
			__Grid_Grid1.Children.Add(__BoxView_BoxView2);
			__Grid_Grid1.Children.Add(__BoxView_BoxView3);
			this.Children.Add(__Grid_Grid1);
			#pragma warning restore CA1416
		}
	}
}
