/*
 * Handles links whose URL contains "informationallibrary", a case-sensitive match, by refreshing
 * the tab when the library is already showing, or else deferring the link and opening the library
 * from the root tab page.
 */
using LORVINOR.Core;
using BradeNor;
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace LORVINOR.Forms
{
	public class InformationalLibraryLinkHandler : BaseLinkHandler
	{
		public override IntentTypes Type { [MethodImpl(MethodImplOptions.NoInlining)] get => IntentTypes.InformationalLibrary; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override Task<bool> OnHandleLink(LinkIntent data)
		{
			//PUSH
			if (!string.IsNullOrWhiteSpace(data.Url)
				&& data.Url.Contains("informationallibrary"))
			{
				MainThread.BeginInvokeOnMainThread(async () =>
				{
					if (NavigationService.IsOnInformationalLibrary())
					{
						NavigationService.RefreshTabIfOnHome();
						return;
					}

					DeferredLinkPipeline.SendToDeferredLinkPipleline(data);
					// Runs on the thread pool without being awaited; after 1000 ms it looks for a
					// root tab page in the current navigation, then in the app's presenting page,
					// and does nothing if neither has one.
					_ = Task.Run(async () =>
					{
						await Task.Delay(1000); //give some time for home to present
						var nav = await NavigationService.CurrentNavigation;
						var tabPage = nav?.GetRootTabPage();
						tabPage ??= App.Current.RelevantPageForPresentingViewController?.GetRootTabPage();
						if (tabPage != null)
						{
							await tabPage.DisplayInformationalLibrary();
						}
					});
				});
				return Task.FromResult(true);
			}
			return Task.FromResult(false);
		}
	}
}
