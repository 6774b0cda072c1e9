/*
 * Handles keytag links only before the keytag prompt was shown and while no handle radius is
 * known, then refreshes club data and may present the keytag page.
 */
using LORVINOR.Core;
using BradeNor.Views;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace LORVINOR.Forms
{
	public class KeytagLinkHandler : BaseLinkHandler
	{
		public override IntentTypes Type { [MethodImpl(MethodImplOptions.NoInlining)] get => IntentTypes.Keytag; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override Task<bool> OnHandleLink(LinkIntent data)
		{
			if(data.IsKeytag && PFUserDefaults.HasShownKeyTagPrompt == 0 && LocationServiceHelper.Instance.HandleRadius == 0)
			{
				MainThread.BeginInvokeOnMainThread(async () =>
				{
					await LocationServiceHelper.Instance.RefreshAllClubData();
					// E.g. a radius of 0 before the refresh and 150 after, with the radius usable
					// and the keytag page not open, shows the popup, which isn't awaited.
					if (LocationServiceHelper.Instance.HandleRadius > 0 
						&& LocationServiceHelper.Instance.CanInvokeRadius()
						&& !PFAppState.IsOnKeyTag() ) //cant navigate if already on the page
					{
 						var page = new DXKeytagPage();
						AppState.Router.PresentPopupAsync(page);
					}
				});

				return Task.FromResult(true);	
			}

			return Task.FromResult(false);
		}
	}
}
