using System.Diagnostics;
using LORVINOR.Core;
using BradeNor;
using Settings = LORVINOR.Core.Settings;
using BradeNor.CustomControls;
using BradeNor.Handlers;
using LORVINOR.iOS;

namespace LORVINOR.Forms;

/// <summary>
/// Class MauiProgram Create the MAUI app using provided configurations
/// </summary>
public static partial class MauiProgram
{
	/// <summary>
	/// Creates the MAUI app.
	/// </summary>
	/// <returns>The created <see cref="MauiApp"/> instance.</returns>
	public static MauiApp CreateMauiApp()
	{
		// The builder is kept in Settings so that Settings.OnBuilding can add to it before Build.
		Settings.Builder = MauiApp.CreateBuilder();

        Settings.Builder
			.UseMauiApp<App>()

			.ConfigureMauiHandlers(handlers =>
			{
				handlers.AddHandler<FormsWebView, FormsWebViewHandler>();
				handlers.AddHandler<CustomCachedImage, CustomCachedImageHandler>();
			})

			.Services

			// Service injection. Injected classes should not use any constructor methods or data
			// directly , instead the data should be set using the injected interfaces in the OnAppearing
			// event handler
            .AddTransient<FFImageLoading.Helpers.IMiniLogger>(implementationFactory: static _ => new FFImageLogger())

            .AddTransient<ICoreDialogService>(implementationFactory: static sp => new DialogService(sp.GetRequiredService<INativeUIService>(), sp.GetRequiredService<ILocalizationResourceManager>()))

            .AddTransient<IDialogService>(implementationFactory: static sp => new DialogService(sp.GetRequiredService<INativeUIService>(), sp.GetRequiredService<ILocalizationResourceManager>()))

            .AddTransient(implementationFactory: static sp => new CMSImageService(sp.GetRequiredService<IUserManager>(), DeviceDisplay.MainDisplayInfo));

        // This runs after the core registrations, so its additions are made on top of them.
        Settings.OnBuilding();

		// Adding another file logger -- for most things please use the built in logger
		AddSerilogFileLogging(Settings.Builder);

		// This is your whole MAUI APP
		MauiApp? mauiApp;
		// Build failures are logged rather than thrown, so this method can return null even though
		// its return type is not nullable.
		try
		{
            mauiApp = Settings.Builder.Build();
		}
		catch (Exception ex)
		{
            System.Diagnostics.Debug.WriteLineIf(Settings.IsInternalBuild, ex);
            Settings.Log(message: $"Exception building mauiApp: {ex}");
            mauiApp = null!;
		}

		return mauiApp!;
	}
}
