/*
 * Implements stack navigation inside one full-size grid cell. The grid holds only the top view,
 * and _pageStack keeps the views beneath it in push order. Push moves the current top into the
 * stack before it adds the new view, and Pop reverses this. The flags passed to Shown and Hided
 * tell each view whether it is newly pushed or being finally removed.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Storage;

#endregion

namespace Common.UI.ViewController
{
	[XamlFilePath ("UI\\ViewController\\ViewControllerPage.xaml")]
	public partial class ViewControllerPage : ContentPage, IViewController
	{
		#region Attributes

		Microsoft.Maui.Controls.Grid _grid;
		List<ViewBase> _pageStack = new List<ViewBase> ();

		#endregion

		#region Constructor

		public ViewControllerPage ()
		{
			InitializeComponent ();
		}

		#endregion

		#region Push

		public void Push (ViewBase view)
		{
			view.ViewController = this;

			if (_grid.Children.Any ()) {
				var previousView = (ViewBase)_grid.Children.Last ();
				_grid.Children.Remove (previousView);

				_pageStack.Add (previousView);

				previousView.Hided (false);
			}

			_grid.Children.Add (view);

			view.Shown (true);
		}

		#endregion

		#region Pop

		public void Pop ()
		{
			if (_grid.Children.Any ()) {
				var view = (ViewBase)_grid.Children.Last ();
				_grid.Children.Remove (view);

				view.Hided (true);
			}

			// Popping the last remaining view leaves the grid empty, because the stack has nothing
			// to restore.
			if (_pageStack.Any ()) {
				var previousView = _pageStack.Last ();
				_pageStack.Remove (previousView);
				_grid.Children.Add (previousView);

				previousView.Shown (false);
			}
		}

		#endregion

		void ViewControllerPage_OnAppearing (object sender, EventArgs e)
		{
		}
	}
}
