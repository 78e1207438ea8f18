/*
 * Stack-style navigation contract for pushing and popping ViewBase views.
 */
#region Using


#endregion

namespace Common.UI.ViewController
{
	public interface IViewController
	{
		void Push (ViewBase view);

		void Pop ();
	}
}
