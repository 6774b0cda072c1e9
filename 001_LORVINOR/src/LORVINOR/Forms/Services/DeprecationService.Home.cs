using BradeNor;
using BradeNor.Resources;
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;

namespace LORVINOR.Forms.Services
{
    public partial class DeprecationService : IDeprecationService
    {
        public event EventHandler DataFetchCompleted;

        /// <summary>
        /// How long a fetch of the remote configuration is reused, in seconds.
        /// </summary>
        const long RemoteConfigCacheExpiration = 3600;

        /// <summary>
        /// On each state the app enters, the remote configuration is fetched and made active, and the backend's
        /// deprecation data for iOS is read and checked; the listeners are told once both are fetched.
        /// </summary>
        private async void OnStateEntered(object sender, EventArg<StateChangeEventArgument> e)
        {
            await DependencyContainer.Resolve<IRemoteConfiguration>().FetchAndActivate(RemoteConfigCacheExpiration);
            var response = await DependencyContainer.Resolve<IPFX>().GetClientDeprecation(OsType.iOS);
            if (response.Response is not { } deprecation)
                return;
            DataFetchCompleted?.Invoke(this, EventArgs.Empty);
            OnStateEntered(sender, new EventArg<ClientDeprecation>(deprecation));
        }

        /// <summary>
        /// Whether the backend's latest version differs from the one it gave last; it is kept for the next time.
        /// </summary>
        private Task<bool> HasDeprecationChanged(ClientDeprecation deprecation)
        {
            var previous = _kvpStoreService.GetValue<string>(CachingKeys.SoftDeprecationVersion);
            _kvpStoreService.SetValue(CachingKeys.SoftDeprecationVersion, deprecation.LatestVersion);
            return Task.FromResult(previous != deprecation.LatestVersion);
        }

        /// <summary>
        /// Whether the version running is older than the oldest the backend still supports on the system.
        /// </summary>
        private static bool IsUnsupported(OsType os, ClientDeprecation deprecation) =>
            deprecation.Os == os && ClientDeprecation.IsOlderThan(deprecation.MinimumVersion);
    }
}
