/*
 * View model for a debug and test screen that exposes commands for a view to bind. Most commands
 * push a newly created debug page onto the Shell navigation stack. The others ask for confirmation
 * before clearing caches or the secure store, schedule a test local notification, throw a test
 * exception, show the payment sheet, or load the language list. The secure store service is
 * resolved once in the constructor. The language list stays empty until LanguagePickerCommand runs
 * InitLanguageSettings.
 */
using LORVINOR.Core;
using LORVINOR.Utilities;
using BradeNor.Resources;
using System.Windows.Input;

namespace LORVINOR.Forms
{
    public partial class TemporaryControlsViewModel : ViewModelBase
    {
        /// <summary>
        /// Resolved at the end of the constructor and used only by ClearSecureStore to wipe the
        /// key-value store.
        /// </summary>
        private readonly IKVPStoreService _kvpStoreService;
        private string _languageButtonText;
        private string _selectedLanguage;
        private int _selectedIndex;
        private readonly SmartObservableCollection<string> _languageOptions;
        /// <summary>
        /// Null until InitLanguageSettings runs; it then holds the fetched languages in the order
        /// used for the picker entries.
        /// </summary>
        private List<Language> _languages;

        public ICommand ShowFeatureTogglesPageCommand { get; }
        public ICommand AppConfigSettingsCommand { get; }
        public ICommand ClearCacheCommand { get; }
        public ICommand ClearSecureStoreCommand { get; }
        public ICommand OpenCtaDebugCommand { get; }
        public ICommand OpenLogsCommand { get; }
        public ICommand InClubJoinIndicatorDebugCommand { get; }
        public ICommand ConnectionInfoCommand { get; }
        public ICommand TestCrashCommand { get; }
        public ICommand LanguagePickerCommand { get; }
        public ICommand ShowKeytagDebugPageCommand { get; }
        public ICommand InboxMessagesDebugSettingsCommand { get; }
        public ICommand DocumentsDebugSettingsCommand { get; }
        public ICommand DeepLinksTestCommand { get; }
        public ICommand ImageResizingTestCommand { get; }
        public ICommand CheckInsDebugSettingsCommand { get; }
        public ICommand PaymentHistoryGeneratorCommand { get; }
        public ICommand LocationDebugPageCommand { get; }
        public ICommand OpenAnimationsPageCommand { get; }
        public ICommand OpenPersonalInfoPageCommand { get; }
        public ICommand GenerateLocalNotificationCommand { get; }
        public ICommand BorderBenchmarkCommand { get; }
        public ICommand ClipBenchmarkCommand { get; }
        public ICommand WebJoinFlowHtmlCommand { get; }
        public ICommand CacheDebugCommand { get; }
        public ICommand ProxyDebugCommand { get; }
        public ICommand StripeCommand { get; }
        public ICommand ShowProgramDetailsCommand { get; }
        public ICommand BssPopupSettingsCommand { get; }
        public ICommand BssErrorCodesMappingCommand { get; }
        public ICommand PageResultCommand { get; }
        public ICommand MemoryReportCommand { get; }

        public TemporaryControlsViewModel()
        {
            // Each navigation command builds a new page instance every time it runs, so no page
            // state carries over between visits.
            ShowFeatureTogglesPageCommand = new Command(async () => await Shell.Current.Navigation.PushAsync(new BradeNor.Debug.FeatureToggles.FeatureTogglesPage()));
            AppConfigSettingsCommand = new Command(async () => await Shell.Current.Navigation.PushAsync(new BradeNor.Debug.AppConfigSettings.Views.AppConfigSettingsPage()));
            ClearCacheCommand = new Command(async () => await ClearCache());
            ClearSecureStoreCommand = new Command(async () => await ClearSecureStore());
            OpenCtaDebugCommand = new Command(async () => await Shell.Current.Navigation.PushAsync(new CommonCtaDebugPage()));
            OpenLogsCommand = new Command(async () => await Shell.Current.Navigation.PushAsync(new CommonLogsPage()));
            InClubJoinIndicatorDebugCommand = new Command(async () => await Shell.Current.Navigation.PushAsync(new InClubJoinIndicator()));
            ConnectionInfoCommand = new Command(async () => await Shell.Current.Navigation.PushAsync(new Debug.HttpConnectionInfoPage()));
            // The handler runs synchronously inside the command's async lambda, and nothing in
            // this class catches the exception it throws.
            TestCrashCommand = new Command(async () => TestCrashHandler());
            LanguagePickerCommand = new Command(async () => await InitLanguageSettings());
            // The route parameters are a single-entry dictionary whose flag is read from the
            // feature toggles each time the command runs, not when the view model is built.
            ShowKeytagDebugPageCommand = new Command(async () => await Shell.Current.Navigation.PushAsync(ContentPageRouter.GetPageFor<Debug.KeytagDebug.KeytagDebugPage>(new()
            {
                { QDKeyConstants.SHOW_BUYER_IDENTITY_VERIFICATION_BUTTONS, ToggleFeatures.IsBuyerIdentityVerificationEnabled() }
            })));
            InboxMessagesDebugSettingsCommand = new Command(async () => await Shell.Current.Navigation.PushAsync(new Debug.InboxMessagesDebugSettingsPage()));
            DocumentsDebugSettingsCommand =new Command(async () => await Shell.Current.Navigation.PushAsync(new BradeNor.Features.Debug.DocumentsDebugPage()));
            // The only parameterised command here: the string comes from the binding's
            // CommandParameter and goes to the test page's constructor.
            DeepLinksTestCommand = new Command<string>(async (path) => await Shell.Current.Navigation.PushAsync(new BradeNor.Debug.DeepLinks.DeepLinksTestPage(path)));
            ImageResizingTestCommand = new Command(async () => await Shell.Current.Navigation.PushAsync(new BradeNor.Debug.ImageResizing.CMSIImageResizingTestPage()));
            CheckInsDebugSettingsCommand = new Command(async () => await Shell.Current.Navigation.PushAsync(new Debug.CheckInsDebugSettingsPage()));
            PaymentHistoryGeneratorCommand = new Command(async () => await Shell.Current.Navigation.PushAsync(new BradeNor.Debug.PaymentHistoryGeneratorPage()));
            LocationDebugPageCommand = new Command(async () => await Shell.Current.Navigation.PushAsync(new Debug.LocationDebugPage()));
            OpenAnimationsPageCommand = new Command(async () => await Shell.Current.Navigation.PushAsync(new AnimationsTestPage()));
            OpenPersonalInfoPageCommand = new Command(async () => await Shell.Current.Navigation.PushAsync(new BradeNor.DX.PersonalDetails.Details.PersonalDetailsPage()));
            // LocalNotification is async void, so the command returns at once while the permission
            // check and dialogs carry on.
            GenerateLocalNotificationCommand = new Command(() => LocalNotification());
            BorderBenchmarkCommand = new Command(async () => await Shell.Current.Navigation.PushAsync(new BradeNor.Debug.Benchmarks.BorderBenchmarkPage()));
            ClipBenchmarkCommand= new Command(async () => await Shell.Current.Navigation.PushAsync(new BradeNor.Debug.Benchmarks.ClipBenchmarkPage()));
            WebJoinFlowHtmlCommand = new Command(async () => await Shell.Current.Navigation.PushAsync(new BradeNor.Debug.WebJoinFlow.Views.WebJoinFlowDebugPage()));
            CacheDebugCommand = new Command(async () => await Shell.Current.Navigation.PushAsync(new BradeNor.Debug.CacheDebug.CacheDebugPage()));
            ProxyDebugCommand = new Command(async () => await Shell.Current.Navigation.PushAsync(new BradeNor.Debug.ProxyDebug.ProxyDebugPage()));
            StripeCommand = new Command(async () => await CrossStripe.Current.Show());
            ShowProgramDetailsCommand = new Command(async () => await Shell.Current.Navigation.PushAsync(new Debug.ProgramDetailsDebugPage()));
            BssPopupSettingsCommand = new Command(async ()=> await Shell.Current.Navigation.PushAsync(new BradeNor.Debug.BssPopupDebugSettingsPage()));
            BssErrorCodesMappingCommand = new Command(async () => await Shell.Current.Navigation.PushAsync(new BradeNor.Debug.Bss.ErrorCodeMappingDebugPage()));
            PageResultCommand = new Command(async () => await Shell.Current.Navigation.PushAsync(new BradeNor.Debug.PushPageResult.TestPageResult()));
            MemoryReportCommand = new Command(async () => await Shell.Current.Navigation.PushAsync(new BradeNor.Debug.MemoryReport.MemoryReportDebugPage()));

            // Resolved after the commands are built; this is enough because ClearSecureStore only
            // reads it when its command runs.
            _kvpStoreService = DependInject.ServiceProvider.GetService<IKVPStoreService>();
        }

        private void TestCrashHandler()
        {
            throw new Exception("Test exception thrown from Diamond Hunter");
        }

        /// <summary>
        /// Checks the notification permission first, which may prompt the user, then shows one of
        /// two dialogs. With permission, OK clears every scheduled appointment notification and
        /// schedules a test one 20 seconds ahead; a tap at 12:00:00 gives 12:00:20. Without
        /// permission, OK opens the system permission settings. A Confirmed result clears the
        /// existing notifications and schedules nothing.
        /// </summary>
        private async void LocalNotification()
        {
            bool permitted = await DependInject.Service<IPermissionService>().CheckAndRequestNotificationPermission();
            DialogResult result;
            if (permitted)
            {
                result = await DialogService.ShowConfirmAsync("Quick local notification will be created. Do you want to cancel all existing notifications?",
                    "New notification", Strings.OK, Strings.Cancel);
            }
            else
            {
                result = await DialogService.ShowConfirmAsync("Your app doesn't have the permission to send notifications. Open the settings and adjust the permissions of LORVINOR",
                    "Failed", "Open settings", Strings.Cancel);
            }

            // The permitted flag is checked again because the meaning of OK depends on which
            // dialog was shown.
            if (result == DialogResult.OK)
            {
                if (permitted)
                {
                    AppointmentManager.Instance.RemoveAllAppointmentNotification();
                    DateTime appointmentDate = DateTime.Now.AddSeconds(20);
                    AppointmentManager.Instance.ScheduleAppointmentNotification(appointmentDate, AppointmentNotificationName.TestNotification);
                }
                else
                {
                    CrossAppSettings.Current.OpenPermissionSettingsUI();
                }
            }
            else if (result == DialogResult.Confirmed)
            {
                AppointmentManager.Instance.RemoveAllAppointmentNotification();
            }
        }

        /// <summary>
        /// Runs only if the user confirms. It empties the general cache, the white-label prefixed
        /// entries, the realm store and all cookies, then resets the home page flags. It pops to
        /// the root page last, so the root page shows up again with the flags already reset.
        /// </summary>
        private async Task ClearCache()
        {
            bool result = await DialogService.ShowConfirmAsync("Cache will be cleared. You will be redirected to the Home Page after clearing. Are your sure you want to clear cache?",
                "Clear cache confirmation", Strings.Yes, Strings.No);

            if (result)
            {
                CrossCache.Current.EmptyAll();
                // This is a separate call after EmptyAll that targets only entries under the
                // white-label key prefix.
                CrossCache.Current.Empty(QDConstants.CACHE_KEY_PREFIX_WHITE_LABEL);
                LORVINOR.Core.GlobalRealm.EmptyAll();
                ServiceHelper.RemoveAllCookies();
                QDMauiApplication.Current.ResetHomePageFlags();
                await Shell.Current.Navigation.PopToRootAsync();
            }
        }

        /// <summary>
        /// After confirmation, removes all data in the secure key-value store and returns to the
        /// root page. Cancelling leaves the store untouched.
        /// </summary>
        private async Task ClearSecureStore()
        {
            bool result = await DialogService.ShowConfirmAsync("The data which stored in secure area will be removed. " +
                    "You will be redirected to the Home Page after clearing. Are your sure you want to clear?",
                "Clear security store confirmation", Strings.Yes, Strings.No);

            if (result)
            {
                _kvpStoreService.RemoveAllData();
                await Shell.Current.Navigation.PopToRootAsync();
            }
        }

        /// <summary>
        /// These three setter-only properties raise change notifications through SetProperty, so
        /// the view can push the values in but nothing in this class reads them back.
        /// </summary>
        public string LanguageButtonText
        {
            set => SetProperty(ref _languageButtonText, value);
        }

        public string SelectedLanguage
        {
            set => SetProperty(ref _selectedLanguage, value);
        }

        public int SelectedIndex
        {
            set => SetProperty(ref _selectedIndex, value);
        }

        /// <summary>
        /// Bound to the picker. InitLanguageSettings swaps its contents through Replace, so the
        /// view sees the new items in this same collection instance.
        /// </summary>
        public SmartObservableCollection<string> Languages { get; } = new SmartObservableCollection<string>();

        public string CurrentLanguage { get; }

        /// <summary>
        /// Fetches the available languages, passing true to the cache call. It selects the one
        /// marked Current, or else the one coded "en". For example, with [de, en, fr] where fr is
        /// current, index is 2; with none current, index is 1.
        /// </summary>
        private async Task InitLanguageSettings()
        {
            _languages = await GlobalCache.GetCachedAvailableLanguages(true);

            int index = _languages.FindIndex(l => l.Current);
            if (index == -1)
            {
                index = _languages.FindIndex(l => l.LanguageCode.Equals("en"));
            }

            // Each entry reads "Name (code)", for example "English (en)". Entries follow the order
            // of _languages, so index refers to the same language in both lists.
            Languages.Replace(_languages.Select(l => $"{l.Name} ({l.LanguageCode})"));

            // Writing the backing fields directly skips SetProperty, so no change notification is
            // raised for the selected index or language.
            _selectedIndex = index;
            _selectedLanguage = _languages[index].LanguageCode;
        }
    }
}
