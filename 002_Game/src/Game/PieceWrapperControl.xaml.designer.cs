using global::System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;

namespace TouchGame.Game
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
	public partial class PieceWrapperControl : Microsoft.Maui.Controls.ContentView
	{
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private Microsoft.Maui.Controls.Grid _pieceGrid;

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private Microsoft.Maui.Controls.AbsoluteLayout _borderAbsoluteLayout;

		/// <summary>
		/// Initializes the component.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		[global::System.Diagnostics.CodeAnalysis.MemberNotNullAttribute(nameof(_pieceGrid), nameof(_borderAbsoluteLayout))]
		private void InitializeComponent()
		{
			#pragma warning disable CA1416
			var __Grid_Grid1 = new MR.Gestures.Grid
			{
			};
			var __Grid_Grid2 = new Microsoft.Maui.Controls.Grid
			{
			};
			var __AbsoluteLayout_AbsoluteLayout1 = new Microsoft.Maui.Controls.AbsoluteLayout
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
			NameScope.SetNameScope(this, NameScope.GetNameScope(this) ?? new NameScope());
			NameScope.SetNameScope(__Grid_Grid2, NameScope.GetNameScope(this));
			(NameScope.GetNameScope(__Grid_Grid2)).RegisterName("_pieceGrid", __Grid_Grid2);
			if (__Grid_Grid2.StyleId is null)
				__Grid_Grid2.StyleId = "_pieceGrid";
			_pieceGrid = __Grid_Grid2;
			NameScope.SetNameScope(__AbsoluteLayout_AbsoluteLayout1, NameScope.GetNameScope(this));
			(NameScope.GetNameScope(__AbsoluteLayout_AbsoluteLayout1)).RegisterName("_borderAbsoluteLayout", __AbsoluteLayout_AbsoluteLayout1);
			if (__AbsoluteLayout_AbsoluteLayout1.StyleId is null)
				__AbsoluteLayout_AbsoluteLayout1.StyleId = "_borderAbsoluteLayout";
			_borderAbsoluteLayout = __AbsoluteLayout_AbsoluteLayout1;
			__BoxView_BoxView1.SetValue(Microsoft.Maui.Controls.AbsoluteLayout.LayoutBoundsProperty, new Microsoft.Maui.Graphics.Rect(0, 0, 1, 2));
			__BoxView_BoxView1.SetValue(Microsoft.Maui.Controls.AbsoluteLayout.LayoutFlagsProperty, Microsoft.Maui.Layouts.AbsoluteLayoutFlags.WidthProportional);
			__BoxView_BoxView1.SetValue(Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, Microsoft.Maui.Graphics.Colors.Black);
			__BoxView_BoxView2.SetValue(Microsoft.Maui.Controls.AbsoluteLayout.LayoutBoundsProperty, new Microsoft.Maui.Graphics.Rect(0, 0, 2, 1));
			__BoxView_BoxView2.SetValue(Microsoft.Maui.Controls.AbsoluteLayout.LayoutFlagsProperty, Microsoft.Maui.Layouts.AbsoluteLayoutFlags.HeightProportional);
			__BoxView_BoxView2.SetValue(Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, Microsoft.Maui.Graphics.Colors.Black);
			__BoxView_BoxView3.SetValue(Microsoft.Maui.Controls.AbsoluteLayout.LayoutBoundsProperty, new Microsoft.Maui.Graphics.Rect(0, 1, 1, 2));
			__BoxView_BoxView3.SetValue(Microsoft.Maui.Controls.AbsoluteLayout.LayoutFlagsProperty, Microsoft.Maui.Layouts.AbsoluteLayoutFlags.YProportional | Microsoft.Maui.Layouts.AbsoluteLayoutFlags.WidthProportional);
			__BoxView_BoxView3.SetValue(Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, Microsoft.Maui.Graphics.Colors.Black);
			__BoxView_BoxView4.SetValue(Microsoft.Maui.Controls.AbsoluteLayout.LayoutBoundsProperty, new Microsoft.Maui.Graphics.Rect(1, 0, 2, 1));
			__BoxView_BoxView4.SetValue(Microsoft.Maui.Controls.AbsoluteLayout.LayoutFlagsProperty, Microsoft.Maui.Layouts.AbsoluteLayoutFlags.XProportional | Microsoft.Maui.Layouts.AbsoluteLayoutFlags.HeightProportional);
			__BoxView_BoxView4.SetValue(Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, Microsoft.Maui.Graphics.Colors.Black);
			__AbsoluteLayout_AbsoluteLayout1.SetValue(Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, Microsoft.Maui.Graphics.Colors.Transparent);
			__AbsoluteLayout_AbsoluteLayout1.SetValue(Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, false);
			__AbsoluteLayout_AbsoluteLayout1.Children.Add(__BoxView_BoxView1);
			__AbsoluteLayout_AbsoluteLayout1.Children.Add(__BoxView_BoxView2);
			__AbsoluteLayout_AbsoluteLayout1.Children.Add(__BoxView_BoxView3);
			__AbsoluteLayout_AbsoluteLayout1.Children.Add(__BoxView_BoxView4);
			__Grid_Grid1.SetValue(Microsoft.Maui.Controls.VisualElement.BackgroundProperty, new Microsoft.Maui.Controls.SolidColorBrush(Microsoft.Maui.Graphics.Colors.Transparent));
			__Grid_Grid1.Down += Grid_OnDown;
			__Grid_Grid1.Children.Add(__Grid_Grid2);
			__Grid_Grid1.Children.Add(__AbsoluteLayout_AbsoluteLayout1);
			this.SetValue(Microsoft.Maui.Controls.ContentView.ContentProperty, __Grid_Grid1);
			#pragma warning restore CA1416
		}
	}
}
