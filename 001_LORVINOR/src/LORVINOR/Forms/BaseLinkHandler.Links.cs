using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using Microsoft.Extensions.DependencyInjection;

namespace LORVINOR.Forms
{
	public abstract partial class BaseLinkHandler
	{
		/// <summary>
		/// A handler that only declares its intent type takes the app's navigation and sign-in.
		/// </summary>
		protected BaseLinkHandler()
			: this(MauiProgram.Services.GetRequiredService<INavigationService>(), MauiProgram.Services.GetService<IAuthService>(), null)
		{
		}

		public Task<bool> HandleLink(LinkIntent data) => OnHandleLink(data);

		/// <summary>
		/// The running app.
		/// </summary>
		protected static BradeNor.App Current => BradeNor.App.Current;

		/// <summary>
		/// The query parameter that names the address a link opens.
		/// </summary>
		public const string URL_PARAM = "url";

		/// <summary>
		/// The query parameter that names the workout a link opens.
		/// </summary>
		public const string PFX_ID_PARAM = "pfxId";

		/// <summary>
		/// The query parameter that names the workouts category a link opens.
		/// </summary>
		public const string CATEGORY_PARAM = "category";

		/// <summary>
		/// Joins the app's link to the address a link opens, as that address's deeplink query parameter.
		/// </summary>
		public const string DEEPLINK_PARAM = "?deeplink=";

		/// <summary>
		/// Tells the member why the link's page does not open.
		/// </summary>
		protected static Task ShowError(INavigationService navigationService, string message) =>
			MainThread.InvokeOnMainThreadAsync(() => MauiProgram.Services.GetRequiredService<BradeNor.IDialogService>().ConfirmAsync(message));

		/// <summary>
		/// The app's dialogs, for what a handler tells the member.
		/// </summary>
		protected BradeNor.IDialogService DialogService => MauiProgram.Services.GetRequiredService<BradeNor.IDialogService>();

		/// <summary>
		/// The web sites of the production and test environments.
		/// </summary>
		protected const string PROD_DOMAIN = "https://www.example.com/", UAT_DOMAIN = "https://uat.example.com/";

		/// <summary>
		/// A handler that only declares its intent type opens its page.
		/// </summary>
		public virtual Task<bool> Execute(IConnectionService service, LinkIntent data) => OpenPage();

		/// <summary>
		/// A handler that only declares its intent type opens its page, and tells the completion whether it did.
		/// </summary>
		public virtual async Task Execute(INavigationService service, LinkIntent data, TaskCompletionSource<bool> completion = null)
		{
			var opened = await OpenPage();
			completion?.SetResult(opened);
		}

		/// <summary>
		/// True when no member is signed in, so the link is not for them.
		/// </summary>
		protected static Task<bool> OnlyIfLoggedIn(INavigationService navigationService) =>
			Task.FromResult(MauiProgram.Services.GetService<IUserManager>()?.IsLoggedIn != true);

		/// <summary>
		/// Replays the links kept in the deferred pipeline, each link once, as the link service's pending link.
		/// </summary>
		protected internal static void HandleDeferredLinkCommand()
		{
			if (MauiProgram.Services.GetService<IDeeplinkService>() is DeeplinkService deeplinkService)
				foreach (var link in DeferredLinkPipeline.TakeDeferredLinks())
				{
					deeplinkService.PendingLinkIntent = link;
					deeplinkService.HandlePendingDeeplink();
				}
		}

		/// <summary>
		/// Opens the address the link names (its url parameter) in the system; false when it names none.
		/// </summary>
		protected static async Task<bool> OpenLinkAddress(IDeviceService deviceService, LinkIntent data) =>
			data.ParamCollection.TryGetValue(URL_PARAM, out var url) && !string.IsNullOrEmpty(url) && await deviceService.LaunchUri(url);

		/// <summary>
		/// Opens the page of the handler's intent type over the one shown; false when the app has none.
		/// </summary>
		Task<bool> OpenPage() => OpenPageOf(Type);

		/// <summary>
		/// Opens the page of that intent type over the one shown; false when the app has none.
		/// </summary>
		protected Task<bool> OpenPageOf(IntentTypes type)
		{
			if (!DeeplinkService.Pages.TryGetValue(type, out var createPage))
				return Task.FromResult(false);
			MainThread.BeginInvokeOnMainThread(() => _ = NavigationService.PushOnCurrent(createPage()));
			return Task.FromResult(true);
		}
	}
}
