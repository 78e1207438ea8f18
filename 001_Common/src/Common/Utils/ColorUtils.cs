/*
 * Paints random background colours on a view and then, recursively, on the View children of
 * compatibility or current layouts. One Random instance is shared across calls.
 */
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
			// An excluded view is skipped together with its whole subtree, because the recursion
			// happens only inside this branch.
			if ((excludeViews == null) || (excludeViews.Contains (view) == false)) {
				view.BackgroundColor = GetRandomColor ();
				var compatibilityLayout = view as Microsoft.Maui.Controls.Compatibility.Layout;
				var layout = view as Layout;

				// Compatibility layouts are tested first, and children that are not View instances
				// are ignored in both branches.
				if (compatibilityLayout != null) {
					foreach (Element element in compatibilityLayout.Children) {
						var elementAsView = element as View;
						if (elementAsView != null) {
							SetRandomBackgroundColorsOnVisualTree (elementAsView, excludeViews);
						}
					}
				}
				else if (layout != null) {
					foreach (IView element in layout.Children) {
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
