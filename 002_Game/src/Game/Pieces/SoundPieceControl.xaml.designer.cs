using global::System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;

namespace TouchGame.Game.Pieces
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
	public partial class SoundPieceControl : TouchGame.Game.PieceControl
	{
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private Microsoft.Maui.Controls.Image _image;

		/// <summary>
		/// Initializes the component.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		[global::System.Diagnostics.CodeAnalysis.MemberNotNullAttribute(nameof(_image))]
		private void InitializeComponent()
		{
			#pragma warning disable CA1416
			var __Grid_Grid1 = new MR.Gestures.Grid
			{
			};
			var __Image_Image1 = new Microsoft.Maui.Controls.Image
			{
			};
			NameScope.SetNameScope(this, NameScope.GetNameScope(this) ?? new NameScope());
			NameScope.SetNameScope(__Image_Image1, NameScope.GetNameScope(this));
			(NameScope.GetNameScope(__Image_Image1)).RegisterName("_image", __Image_Image1);
			if (__Image_Image1.StyleId is null)
				__Image_Image1.StyleId = "_image";
			_image = __Image_Image1;
			__Grid_Grid1.Children.Add(__Image_Image1);
			this.Children.Add(__Grid_Grid1);
			#pragma warning restore CA1416
		}
	}
}
