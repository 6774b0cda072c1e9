/*
 * Acts as the MAUI application class: it relays activation, deactivation, background, resume and
 * orientation events to subscribers, and reacts to authentication state changes. Start, sleep,
 * resume and login completion each send the app back to its root page, and resume first reapplies
 * a stored country code. On a logged-in state it shows a dialog, enables notifications on Yes, or
 * clears the notification-dialog setting and refreshes user settings on No Thanks. It then tags
 * analytics with the user's identifiers. On an app or parsing-error state it returns to the root
 * page and stores the Firebase messaging token.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Networking;
using LORVINOR.Core;
using LORVINOR.Core.AnalyticsService.Firebase;
using LORVINOR.Forms;

namespace BradeNor
{
    public partial class App : Application, IAuthenticationManagerDelegate, IFlowController, IAppStateNotifier
    {
        /// <summary>
        /// Backing delegate for OrientationChangeRequest, which RequestOrientation raises.
        /// </summary>
        private EventHandler<EventArg<OrientationRequestArgs>> _orientationChangeRequested;
        private Action _appDeactivated;
        private Action _appActivated;
        private bool _isAppBackgrounded;

        public event EventHandler<EventArg<OrientationRequestArgs>> OrientationChangeRequest
        {
            add => _orientationChangeRequested += value;
            remove => _orientationChangeRequested -= value;
        }

        public event EventHandler AppBackgrounded;
        public event EventHandler AppResumed;

        public event Action AppDeactivated
        {
            add => _appDeactivated += value;
            remove => _appDeactivated -= value;
        }

        public event Action AppActivated
        {
            add => _appActivated += value;
            remove => _appActivated -= value;
        }

        public void RequestOrientation(OrientationRequestArgs orientation)
        {
            // The sender is passed as null, so handlers must read the requested orientation from
            // the argument, not the sender.
            _orientationChangeRequested?.Invoke(null, new EventArg<OrientationRequestArgs>(orientation));
        }

        public App()
        {
            InitializeComponent();
        }

        private void OnDeactivated(object sender, EventArgs e)
        {
            _appDeactivated?.Invoke();
        }

        private void OnActivated(object sender, EventArgs e)
        {
            _appActivated?.Invoke();
            IsAppBackgrounded = false;
        }

        private void OnConnectivityChanged(object sender, ConnectivityChangedEventArgs args)
        {
        }

        private void OnRemoteConfigFetched(object sender, EventArgs e)
        {
        }

        private void SetAppCountryCode()
        {
            var credsAppCountryCode = CredsManager.LoadAppCountryCode();
            // A missing or empty stored code leaves the current PFSettings country code as it is.
            if (string.IsNullOrEmpty(credsAppCountryCode))
                return;

            PFSettings.SetCountryCode(credsAppCountryCode);
        }

        public static App Current => (App)Application.Current;

        public bool IsAppBackgrounded
        {
            set
            {
                _isAppBackgrounded = value;
            }
        }

        private async void HandleStateChange(object sender, EventArg<StateChangeEventArgument> e)
        {
            // Cases are matched on the runtime type of the new state, in order; any other state
            // type does nothing.
            switch (e.Arg.NewState)
            {
                case LoggedInState loggedInState:
                {
                    var nativeUiService = Current.Handler.MauiContext.Services.GetRequiredService<INativeUIService>();
                    var result = await nativeUiService.OpenFlowControllerDialogAsync();

                    // The two button checks are independent; an action matching neither string
                    // skips both and goes straight to analytics.
                    if (result.Action.Equals(PFConstants.Strings.YesButton))
                    {
                        await BradeNor.DependencyContainer.Resolve<IPushNotificationsService>().EnableNotifications();
                    }
                    if (result.Action.Equals(PFConstants.Strings.NoThanksButton))
                    {
                        PFSettings.IsNotificationDialogRequired = false;
                        await Current.Handler.MauiContext.Services.GetRequiredService<IUserManager>().RefreshUserSettingDetails();
                    }

                    var userData = loggedInState.User.UserData;
                    ((PFAnalyticsServiceBase)PFAnalytics.Instance)?.SetAnalyticsUserId(userData.AccountHolderKey);
                    // When EVar15 is null, the default episode id constant is sent instead.
                    PFAnalytics.UserData("eid", userData.EVar15 ?? PFConstants.Strings.EpisodeId);
                    break;
                }
                case LoggedOutState:
                    break;
                case AppState or AppParsingErrorState:
                    // The root page is reached before the token is fetched, so navigation does not
                    // wait on the Firebase call.
                    await MoveToRootPage();
                    var flagService = Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetRequiredService<IFirebaseAnalyticsProvider>(Handler.MauiContext.Services);
                    var fcmToken = await flagService.GetFcmTokenAsync();
                    BradeNor.DependencyContainer.SetFcmToken(fcmToken);
                    break;
            }
        }

        protected override void OnStart()
        {
            base.OnStart();

            MoveToRootPage();
        }

        protected override void OnSleep()
        {
            base.OnSleep();

            IsAppBackgrounded = true;
            AppBackgrounded?.Invoke(this, EventArgs.Empty);
            MoveToRootPage();
        }

        protected override void OnResume()
        {
            base.OnResume();

            // The stored country code is applied before AppResumed fires, so resume subscribers
            // see the restored setting.
            SetAppCountryCode();
            IsAppBackgrounded = false;

            AppResumed?.Invoke(this, EventArgs.Empty);
            MoveToRootPage();
        }

        /// <summary>
        /// Every completion status, successful or not, leads back to the root page.
        /// </summary>
        public void OnLoginCompleted(LoginCompletionStatus status) => MoveToRootPage();

        public void OnLogOut()
        {
        }

        private enum RootPages
        {
            Home,
            Login,
            RetrievingMembershipScreen,
            LoadResourcesScreen,
            Deprecated,
            DigitalUpgradeToMember,
            AccountDeleted,
            UnauthHome
        }
    }
}
