using global::System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;

namespace TouchGame.Game.Pieces
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
	public partial class Color3PieceControl : TouchGame.Game.PieceControl
	{
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private Microsoft.Maui.Controls.BoxView _colorBoxView1;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private Microsoft.Maui.Controls.BoxView _colorBoxView2;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private Microsoft.Maui.Controls.BoxView _colorBoxView3;

		/// <summary>
		/// Initializes the component.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		[global::System.Diagnostics.CodeAnalysis.MemberNotNullAttribute(nameof(_colorBoxView1), nameof(_colorBoxView2), nameof(_colorBoxView3))]
		private void InitializeComponent()
		{
			#pragma warning disable CA1416
			var __columnDefinition1 = new Microsoft.Maui.Controls.ColumnDefinition();
			var __columnDefinition2 = new Microsoft.Maui.Controls.ColumnDefinition();
			var __columnDefinition3 = new Microsoft.Maui.Controls.ColumnDefinition();
			var __columnDefinition4 = new Microsoft.Maui.Controls.ColumnDefinition();
			var __columnDefinition5 = new Microsoft.Maui.Controls.ColumnDefinition();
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
			var __BoxView_BoxView4 = new Microsoft.Maui.Controls.BoxView
			{
			};
			var __BoxView_BoxView5 = new Microsoft.Maui.Controls.BoxView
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
			NameScope.SetNameScope(__BoxView_BoxView5, NameScope.GetNameScope(this));
			(NameScope.GetNameScope(__BoxView_BoxView5)).RegisterName("_colorBoxView3", __BoxView_BoxView5);
			if (__BoxView_BoxView5.StyleId is null)
				__BoxView_BoxView5.StyleId = "_colorBoxView3";
			_colorBoxView3 = __BoxView_BoxView5;
			__BoxView_BoxView1.SetValue(Microsoft.Maui.Controls.Grid.ColumnProperty, 0);
			__BoxView_BoxView2.SetValue(Microsoft.Maui.Controls.Grid.ColumnProperty, 1);
			__BoxView_BoxView2.SetValue(Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, Microsoft.Maui.Graphics.Colors.Black);
			__BoxView_BoxView3.SetValue(Microsoft.Maui.Controls.Grid.ColumnProperty, 2);
			__BoxView_BoxView4.SetValue(Microsoft.Maui.Controls.Grid.ColumnProperty, 3);
			__BoxView_BoxView4.SetValue(Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, Microsoft.Maui.Graphics.Colors.Black);
			__BoxView_BoxView5.SetValue(Microsoft.Maui.Controls.Grid.ColumnProperty, 4);
			__Grid_Grid1.SetValue(Microsoft.Maui.Controls.Grid.ColumnSpacingProperty, 0D);
			__columnDefinition1.SetValue(Microsoft.Maui.Controls.ColumnDefinition.WidthProperty, Microsoft.Maui.GridLength.Star);
			__Grid_Grid1.ColumnDefinitions.Add(__columnDefinition1);
			__columnDefinition2.SetValue(Microsoft.Maui.Controls.ColumnDefinition.WidthProperty, new Microsoft.Maui.GridLength(2, Microsoft.Maui.GridUnitType.Absolute));
			__Grid_Grid1.ColumnDefinitions.Add(__columnDefinition2);
			__columnDefinition3.SetValue(Microsoft.Maui.Controls.ColumnDefinition.WidthProperty, Microsoft.Maui.GridLength.Star);
			__Grid_Grid1.ColumnDefinitions.Add(__columnDefinition3);
			__columnDefinition4.SetValue(Microsoft.Maui.Controls.ColumnDefinition.WidthProperty, new Microsoft.Maui.GridLength(2, Microsoft.Maui.GridUnitType.Absolute));
			__Grid_Grid1.ColumnDefinitions.Add(__columnDefinition4);
			__columnDefinition5.SetValue(Microsoft.Maui.Controls.ColumnDefinition.WidthProperty, Microsoft.Maui.GridLength.Star);
			__Grid_Grid1.ColumnDefinitions.Add(__columnDefinition5);
			__Grid_Grid1.Children.Add(__BoxView_BoxView1);
			__Grid_Grid1.Children.Add(__BoxView_BoxView2);
			__Grid_Grid1.Children.Add(__BoxView_BoxView3);
			__Grid_Grid1.Children.Add(__BoxView_BoxView4);
			__Grid_Grid1.Children.Add(__BoxView_BoxView5);
			this.Children.Add(__Grid_Grid1);
			#pragma warning restore CA1416
		}
	}
}
