using System.Reflection;
using LORVINOR.Core.Interfaces;
using LORVINOR.Forms;
using Microsoft.Extensions.Configuration;
using Serilog;

namespace LORVINOR.Core
{
    /// <summary>
    /// The app's build settings: the MAUI builder while the app is built, the registrations made on it,
    /// and whether this is an internal build.
    /// </summary>
    public static class Settings
    {
        const string AppSettingsFile = "appsettings.json";

        public static MauiAppBuilder Builder { get; set; }

        /// <summary>
        /// Internal builds offer the debug pages; the IsInternalBuild setting of appsettings.json says which this is.
        /// </summary>
        public static bool IsInternalBuild { get; private set; }

        /// <summary>
        /// Adds the app's settings and services to the builder, after MauiProgram's own registrations.
        /// </summary>
        public static void OnBuilding()
        {
            using var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream($"LORVINOR.{AppSettingsFile}");
            Builder.Configuration.AddJsonStream(stream);
            Builder.Configuration.AddInMemoryCollection(AppConfiguration.SavedSettings());
            Builder.Configuration.AddEnvironmentVariables("LORVINOR_");
            IsInternalBuild = Builder.Configuration.GetValue<bool>(nameof(IsInternalBuild));

            var services = Builder.Services;

            // start
            services.AddSingleton<IStateMachine>(StateMachine.Instance);
            services.AddSingleton<IOnboardRouter, OnboardRouter>();
            services.AddSingleton<IAppBadgeService, LORVINOR.iOS.Services.Notifications.AppBadgeService>();
            services.AddSingleton<LORVINOR.iOS.Services.BranchIOService>();
            services.AddSingleton(LORVINOR.iOS.Utils.InterfaceOrientationHelper.Instance);

            // auth
            services.AddSingleton<IAppAuthentication, AppAuthentication>();
            services.AddSingleton<ApiClient>();
            services.AddSingleton<ISecureStore, XESecureStore>();
            services.AddSingleton<IUserManager, UserManager>();
            services.AddSingleton<IPFX, PFX>();

            // shared
            services.AddSingleton<BradeNor.ICommonServices, BradeNor.Services.CommonServices>();
            services.AddTransient<BradeNor.ICMSImageService>(sp => sp.GetRequiredService<LORVINOR.Forms.CMSImageService>());
            services.AddSingleton<ILocalizationResourceManager>(BradeNor.Resources.LocalizationResourceManager.Instance);
            services.AddSingleton<IKVPStoreService, LORVINOR.Forms.KVPStoreService>();
            services.AddSingleton<IPermissionService, PermissionService>();

            // ios
            services.AddSingleton<BradeNor.INativeUIService, LORVINOR.iOS.Services.NativeUIServiceiOS>();
            services.AddSingleton<BradeNor.IShareService, LORVINOR.iOS.Services.ShareService>();
            services.AddSingleton<IScreenshotService, LORVINOR.iOS.Services.ScreenshotServiceiOS>();
            services.AddSingleton<LORVINOR.iOS.Services.Notifications.NotificationServiceiOS>();
            services.AddSingleton<IPushNotification>(sp => sp.GetRequiredService<LORVINOR.iOS.Services.Notifications.NotificationServiceiOS>());
            services.AddSingleton<IPushNotificationsService>(sp => sp.GetRequiredService<LORVINOR.iOS.Services.Notifications.NotificationServiceiOS>());
            services.AddSingleton<IPushNotificationService>(sp => sp.GetRequiredService<LORVINOR.iOS.Services.Notifications.NotificationServiceiOS>());
            services.AddSingleton<IPushNotificationHandler, BradeNor.Platforms.iOS.Services.PushNotificationHandler>();
            services.AddSingleton<IPushNotificationListener, LORVINOR.iOS.Services.Notifications.PushNotificationListener>();
            services.AddSingleton<BradeNor.IGeolocation, LORVINOR.iOS.Services.Geolocation>();
            services.AddSingleton<BradeNor.ICoarseLocationPermission, LORVINOR.iOS.Services.CoarseLocationPermission>();
            services.AddSingleton<IDeviceGeolocationAvailability, LORVINOR.iOS.Services.DeviceGeolocationAvailabilityiOS>();
            services.AddSingleton<BradeNor.ICameraAvailability, LORVINOR.iOS.Utils.CameraAvailability>();
            services.AddSingleton<LORVINOR.Core.Purchase.IInAppPurchaseService, LORVINOR.iOS.Services.IAP.InAppPurchaseService>();
            services.AddSingleton<IWearableSource, LORVINOR.iOS.Wearables.HealthKit.HealthKitSource>();
            services.AddSingleton<IWearablesService, WearablesService>();
            services.AddSingleton<IWearableInitializer, LORVINOR.iOS.Wearables.WearableInitializer>();
            services.AddSingleton<ITraceMetric, LORVINOR.iOS.Services.Firebase.TraceMetricIOS>();
            services.AddSingleton<IHttpMetric, LORVINOR.iOS.Services.Firebase.HttpMetricIOS>();
            services.AddSingleton<BradeNor.Services.IDeviceInfoService, LORVINOR.iOS.Services.DeviceInfoService>();
            services.AddSingleton<LORVINOR.Core.AnalyticsService.Firebase.IFirebaseAnalyticsProvider, LORVINOR.iOS.Services.Firebase.FirebaseAnalyticsProviderIOS>();
            services.AddSingleton(_ => LORVINOR.iOS.Services.Salesforce.SalesforceService.Instance);
            services.AddSingleton<Crashlytics.Firebase.FirebaseCrashlyticsProvider, LORVINOR.iOS.Services.Firebase.FirebaseCrashlyticsProviderIOS>();
            services.AddSingleton<IRemoteConfiguration, LORVINOR.iOS.Services.Firebase.FirebaseRemoteConfiguration>();
            services.AddSingleton<ILocalize, LORVINOR.iOS.Services.LocalizeiOS>();
            services.AddSingleton<IUserLocationService, LORVINOR.Forms.Services.UserLocationService>();

            // home and menus
            services.AddSingleton<IFeatureAvailability, FeatureAvailability>();
            services.AddSingleton<IAppConfiguration, AppConfiguration>();
            services.AddSingleton<AppInboxService>();
            services.AddSingleton<IAppInboxService>(sp => sp.GetRequiredService<AppInboxService>());
            services.AddSingleton<INotificationCounterService>(sp => sp.GetRequiredService<AppInboxService>());
            services.AddSingleton<INavigationService, NavigationService>();
            services.AddSingleton<IAfterLoginInitializationService>(sp => new AfterLoginInitializationService(sp.GetRequiredService<IUserManager>(),
                sp.GetRequiredService<IFeatureAvailability>(), sp.GetRequiredService<IPFX>(), sp.GetRequiredService<LORVINOR.Core.Purchase.IInAppPurchaseService>(),
                sp.GetRequiredService<INavigationService>(), sp.GetService<IUserLocationService>()));
            services.AddSingleton<IDeeplinkService, DeeplinkService>();
            services.AddSingleton<IDeprecationService, LORVINOR.Forms.Services.DeprecationService>();
            services.AddSingleton<ContentPagesService>();
            services.AddSingleton<IContentfulService>(sp => sp.GetRequiredService<ContentPagesService>());
            services.AddSingleton<ICacheService>(sp => sp.GetRequiredService<ContentPagesService>());
            services.AddSingleton<IHeaderManageable>(sp => sp.GetRequiredService<ContentPagesService>());
            services.AddSingleton<DeviceService>();
            services.AddSingleton<IDeviceService>(sp => sp.GetRequiredService<DeviceService>());
            services.AddSingleton<IEssentialsService, EssentialsService>();
            services.AddSingleton<IAppInfoService, AppInfoService>();
            services.AddSingleton<LORVINOR.Forms.DX.LeftSideMenu.ViewModels.ISignUpDataAccessLayer, LORVINOR.Forms.DX.LeftSideMenu.ViewModels.SignUpDataAccessLayer>();
            services.AddTransient<LORVINOR.Forms.DX.Home.Dashboard.ViewModels.ITutorialCardService, LORVINOR.Forms.DX.Home.Dashboard.ViewModels.TutorialCardService>();
            services.AddTransient<LORVINOR.Forms.DX.Home.Dashboard.ViewModels.IJustForYouService, LORVINOR.Forms.DX.Home.Dashboard.ViewModels.JustForYouService>();
            services.AddTransient<LORVINOR.Forms.DX.Home.Dashboard.ViewModels.IFFPerkService, LORVINOR.Forms.DX.Home.Dashboard.ViewModels.FFPerkService>();

            // keytag
            services.AddSingleton<BradeNor.IBlackCardGuestManager, BradeNor.Services.BlackCardGuestManager>();
            services.AddSingleton<IShareCheckinHelper, ShareCheckinHelper>();
            services.AddSingleton<Interfaces.Cache.ICacheService, Interfaces.Cache.CacheService>();
            services.AddTransient<DXBlackCardGuestPassUnlockViewModel>();
            services.AddSingleton<IKeytagScreenExpirationService, KeytagScreenExpirationService>();
            services.AddSingleton<IPlatformSpecificService, PlatformSpecificService>();
            services.AddSingleton<LORVINOR.Forms.Services.IKeytagService, LORVINOR.Forms.Services.KeytagService>();
            services.AddSingleton<Interfaces.IDayPassCheckerService, LORVINOR.Forms.Services.DayPassCheckerService>();
            services.AddSingleton<IFeatureAvailability, FeatureAvailability>();
            services.AddSingleton<IBatteryService, BatteryService>();
            services.AddSingleton<LORVINOR.Utilities.IBrightnessService, LORVINOR.iOS.Services.BrightnessService>();
            services.AddSingleton<IRealmService, RealmService>();
            Microsoft.Maui.Controls.DependencyService.Register<LORVINOR.Utilities.IQrCodeGenerator, LORVINOR.Utilities.QrCodeGenerator>();

            // clubs
            services.AddSingleton<LORVINOR.Core.Interfaces.Services.IClubService, LORVINOR.Core.Services.ClubService>();
            services.AddSingleton<IAmenitiesService, AmenitiesService>();
            services.AddSingleton<IConfiguredLocalizationService, ConfiguredLocalizationService>();
            services.AddSingleton<IMapboxService, MapBoxService>();
            services.AddSingleton<ISessionService, SessionService>();
            services.AddTransient<LORVINOR.Forms.Services.IFavoriteClubsCacheService, LORVINOR.Forms.Services.FavoriteClubsCacheService>();

            // membership and documents
            services.AddSingleton<IMobileService, MobileService>();
            services.AddSingleton<LORVINOR.Forms.Helpers.IPlanOffersUtils, LORVINOR.Forms.Helpers.PlanOffersUtils>();
            services.AddSingleton<LORVINOR.Forms.Upgrade.IMembershipUpgradeHandler, LORVINOR.Forms.Upgrade.MembershipUpgradeHandler>();
            services.AddSingleton<BradeNor.IOverdueBalanceManager, BradeNor.Services.OverdueBalanceManager>();
            services.AddSingleton<LORVINOR.Core.AnalyticsService.IAnalyticsService, LORVINOR.Core.AnalyticsService.AnalyticsService>();
            services.AddSingleton<LORVINOR.Core.Crashlytics.ICrashlyticsService, LORVINOR.Core.Crashlytics.CrashlyticsService>();
            services.AddSingleton<BradeNor.Services.IDocumentLoaderService, BradeNor.Services.DocumentLoaderService>();
            services.AddSingleton<LORVINOR.Core.Services.Upgrade.IUpgradeService, LORVINOR.Core.Services.Upgrade.UpgradeService>();
            services.AddSingleton<IInClubJoinHelper, InClubJoinHelper>();
            services.AddSingleton<IBuildingOffersProvider, BuildingOffersProvider>();
            services.AddSingleton<BradeNor.IStripeConfigManager, BradeNor.Services.StripeConfigManager>();
            Routing.RegisterRoute(LORVINOR.Forms.DX.LeftSideMenu.ViewModels.MenuStateMachineExtensions.JoinClubPreviewRoute, typeof(LORVINOR.Forms.DX.Membership.DXMembershipsPage));
            Microsoft.Maui.Controls.DependencyService.Register<IInAppBrowserService, InAppBrowserService>();

            // billing and payments
            services.AddSingleton<IPFPreferences, PFPreferences>();
            services.AddSingleton<LORVINOR.Forms.IKeyboardHelperService, BradeNor.KeyboardHelperService>();

            // journey

            // workouts
            services.AddSingleton<LORVINOR.Forms.DX.Workouts.IWorkoutsService, LORVINOR.Forms.DX.Workouts.WorkoutsService>();
            services.AddSingleton<BradeNor.Workouts.WorkoutDetails.IPfxWorkoutServicesClient, BradeNor.Workouts.WorkoutDetails.PfxWorkoutServicesClient>();
            services.AddSingleton<BradeNor.Workouts.WorkoutDetails.IPfxTrainingSessionsServicesClient, BradeNor.Workouts.WorkoutDetails.PfxTrainingSessionsServicesClient>();
            services.AddSingleton<BradeNor.Workouts.WorkoutDetails.IPageDialogService, BradeNor.Workouts.WorkoutDetails.PageDialogService>();
            services.AddSingleton<BradeNor.Workouts.WorkoutDetails.IPageHandlerService, BradeNor.Workouts.WorkoutDetails.PageHandlerService>();
            services.AddSingleton<BradeNor.Workouts.WorkoutDetails.ISessionsInProgressRepository, BradeNor.Workouts.WorkoutDetails.SessionsInProgressRepository>();
            services.AddSingleton<BradeNor.Workouts.WorkoutDetails.ISessionsSyncWindow, BradeNor.Workouts.WorkoutDetails.SessionsSyncWindow>();
            services.AddSingleton<BradeNor.Workouts.WorkoutDetails.IProgramWorkoutCompleteJobScheduler, BradeNor.Workouts.WorkoutDetails.ProgramWorkoutCompleteJobScheduler>();
            services.AddSingleton<BradeNor.Workouts.WorkoutDetails.TrackWorkoutSavedUseCase>();
            services.AddSingleton<BradeNor.Workouts.IQRCodeDeepLinkService, BradeNor.Workouts.QRCodeDeepLinkService>();
            // the profile builder's pages, by the routes it goes to
            Routing.RegisterRoute(nameof(LORVINOR.Forms.DX.PersonalDetails.FitnessProfileBuilder.Views.FitnessProfileBuilderPage),
                typeof(LORVINOR.Forms.DX.PersonalDetails.FitnessProfileBuilder.Views.FitnessProfileBuilderPage));
            Routing.RegisterRoute(nameof(LORVINOR.Forms.DX.PersonalDetails.FitnessProfileBuilder.Views.SelectGoalPage),
                typeof(LORVINOR.Forms.DX.PersonalDetails.FitnessProfileBuilder.Views.SelectGoalPage));

            // sessions
            services.AddSingleton<INotificationService>(sp => sp.GetRequiredService<LORVINOR.iOS.Services.Notifications.NotificationServiceiOS>());

            // perks
            services.AddSingleton<LORVINOR.Forms.IPerksService, LORVINOR.Forms.PerksService>();
            services.AddTransient<LORVINOR.Forms.DX.Perks.Utils.IPerkMemberBehaviour>(_ => new LORVINOR.Forms.DX.Perks.Utils.PerkMemberBehaviour());

            // profile
            services.AddSingleton<IPaySimpleService, PaySimpleService>();

            // more
            services.AddSingleton<LORVINOR.Forms.DX.ReferFriend.IReferAFriendCheckerService, LORVINOR.Forms.DX.ReferFriend.ReferAFriendCheckerService>();

            // deep links

            // debug
            services.AddSingleton<IExtendedPropertyService, ExtendedPropertyService>();
        }

        public static void Log(string message) => Serilog.Log.Error(message);
    }
}
