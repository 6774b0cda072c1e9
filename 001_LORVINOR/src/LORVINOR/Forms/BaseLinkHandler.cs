/*
 * Abstract base for the link handlers: each subclass names the intent type it serves in Type and
 * may override OnHandleLink, which by default runs Execute with a new ConnectionService. The
 * navigation and auth services given to the constructor reach subclasses through protected
 * properties.
 */
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace LORVINOR.Forms
{
	public abstract partial class BaseLinkHandler
	{
		readonly INavigationService _navigationService;
		readonly IAuthService _authService;
		public abstract IntentTypes Type { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual Task<bool> OnHandleLink(LinkIntent data) => Execute(new ConnectionService(), data);

		protected INavigationService NavigationService { [MethodImpl(MethodImplOptions.NoInlining)] get => _navigationService; }
		protected IAuthService AuthService { [MethodImpl(MethodImplOptions.NoInlining)] get => _authService; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public BaseLinkHandler(INavigationService navigationService, IAuthService authService, IUserLocationService userLocationService)
		{
			_navigationService = navigationService;
			_authService = authService;
		}

		/// <summary>
		/// True only when a change-location provider is set and its change level is anything other
		/// than NotNeeded.
		/// </summary>
		bool RegionDetected { [MethodImpl(MethodImplOptions.NoInlining)] get => PFSettings.ChangeLocationProvider != null && PFSettings.ChangeLocationProvider.ChangeLevel != ChangeLocationProvider.RequiredChangeLevel.NotNeeded; }
	}
}
