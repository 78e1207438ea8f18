/*
 * Sets up the root page: preloads images and sounds, shows a MenuView inside a ViewControllerPage
 * and mirrors that page's size into the static WindowSize.
 */
using Common.UI.ViewController;
using Plugin.Maui.Audio;
using TouchGame.UI.Common.Pages;
using TouchGame.Utils;

namespace TouchGame;
public partial class App
{
    public static Size WindowSize = Size.Zero;

    public App()
    {
		
		InitializeComponent();

		// Preload
		ImageSourceHelper.Preload();
		SoundPlayer.Preload();

		var viewController = new ViewControllerPage();
		viewController.Push(new MenuView(null));

		viewController.SizeChanged += ViewControllerPage_SizeChanged;
		// Invoked directly so WindowSize is set before the first SizeChanged event.
		ViewControllerPage_SizeChanged(viewController, EventArgs.Empty);

		MainPage = viewController;

		Common.Utils.PleaseRateHandler.Start(5);
	}

	void ViewControllerPage_SizeChanged(object sender, EventArgs e)
	{
		var view = (ViewControllerPage)sender;
		WindowSize = new Size(view.Width, view.Height);
	}
}
