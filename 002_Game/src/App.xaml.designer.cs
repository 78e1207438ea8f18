using global::System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;

namespace TouchGame
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
	public partial class App : Microsoft.Maui.Controls.Application
	{
		/// <summary>
		/// Initializes the component.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
		private void InitializeComponent()
		{
			#pragma warning disable CA1416
			var __ResourceDictionary1 = new Microsoft.Maui.Controls.ResourceDictionary();
			var __ResourceDictionary2 = new Microsoft.Maui.Controls.ResourceDictionary();
			var __ResourceDictionary3 = new Microsoft.Maui.Controls.ResourceDictionary();
			__ResourceDictionary2.Source = new global::System.Uri("Resources/Styles/Colors.xaml", global::System.UriKind.Relative);
			__ResourceDictionary1.MergedDictionaries.Add(__ResourceDictionary2);
			__ResourceDictionary3.Source = new global::System.Uri("Resources/Styles/Styles.xaml", global::System.UriKind.Relative);
			__ResourceDictionary1.MergedDictionaries.Add(__ResourceDictionary3);
			this.Resources = __ResourceDictionary1;
			#pragma warning restore CA1416
		}
	}
}
