#region Using

using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.Communication;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Media;
using Microsoft.Maui.Storage;

#endregion

namespace Common.Utils
{
	public class PlatformSpecificUtils
	{
		#region Constructor

		PlatformSpecificUtils ()
		{
		}

		#endregion

		#region Instance

		public static PlatformSpecificUtils Instance = new PlatformSpecificUtils ();

		#endregion

		#region Test

		public string Test ()
		{
			return ("Android implementation");
		}

		#endregion
	}
}
