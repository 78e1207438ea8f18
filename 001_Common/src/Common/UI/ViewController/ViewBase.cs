/*
 * Base for views hosted by an IViewController, which sets ViewController on push and calls Shown
 * and Hided.
 */
#region Using

using Microsoft.Maui;
using Microsoft.Maui.Controls;

#endregion

namespace Common.UI.ViewController
{
	public abstract class ViewBase : ContentView
	{
		#region ViewController

		public IViewController ViewController { get; set; }

		#endregion

		#region Shown & Hided

		public abstract void Shown (bool firstShow);

		public abstract void Hided (bool lastHide);

		#endregion
	}
}
