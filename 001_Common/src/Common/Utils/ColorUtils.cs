#region Using

using System;
using System.Collections.Generic;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

#endregion

namespace Common.Utils
{
	public static class ColorUtils
	{
		#region Attributes

		private static Random _random = new Random ();

		#endregion

		#region GetRandomColor

		public static Color GetRandomColor ()
		{
			return (Color.FromRgb (_random.Next (255), _random.Next (255), _random.Next (255)));
		}

		#endregion

		#region SetRandomBackgroundColorsOnVisualTree

		public static void SetRandomBackgroundColorsOnVisualTree (View view, List<View> excludeViews = null)
		{
			if ((excludeViews == null) || (excludeViews.Contains (view) == false)) {
				view.BackgroundColor = GetRandomColor ();
				var layout = view as Microsoft.Maui.Controls.Compatibility.Layout;
				var layout2 = view as Layout;

				if (layout != null) {
					foreach (Element element in layout.Children) {
						var elementAsView = element as View;
						if (elementAsView != null) {
							SetRandomBackgroundColorsOnVisualTree (elementAsView, excludeViews);
						}
					}
				}
				else if (layout2 != null) {
					foreach (IView element in layout2.Children) {
						var elementAsView = element as View;
						if (elementAsView != null) {
							SetRandomBackgroundColorsOnVisualTree (elementAsView, excludeViews);
						}
					}
				}
			}
		}

		#endregion
	}
}
