/*
 * Builds the MAUI application for App, enabling MR.Gestures and the Common.Ads ads extension, and
 * registers two Open Sans font files under alias names.
 */
using Common.Ads;
using MR.Gestures;

namespace TouchGame;
public static class MauiProgram
{
	public static MauiApp CreateMauiApp()
	{
		var builder = MauiApp.CreateBuilder();
		builder
			.UseMauiApp<App>()
			.ConfigureMRGestures()
			.UseAds()
			.ConfigureFonts(fonts =>
					{
						fonts.AddFont("OpenSans-Regular.ttf", "OpenSansRegular");
						fonts.AddFont("OpenSans-Semibold.ttf", "OpenSansSemibold");
					});

		return builder.Build();
	}
}
