/*
 * Holds the loaded account's keytag view: the current User and its guest and recovery casts,
 * marketing program settings, and helpers that start onboarding flows in the browser or the state
 * machine. RefreshKeytagUserAsync rebuilds User from the keytag endpoint, choosing a subtype by
 * the kind field, then raises UserDetailsChanged. UpdateBirthDate runs that refresh after a
 * successful save. Most properties read User and give null, false or zero while no user is loaded.
 */
using BradeNor;
using LORVINOR.Forms;
using LORVINOR.Models.DTO.PFX.MobileService;
using Newtonsoft.Json.Linq;

namespace LORVINOR.Core
{
    public partial class UserManager
    {
        /// <summary>
        /// The build number of the app, as the app's info gives it.
        /// </summary>
        public static int APP_BUILD => int.TryParse(AppInfo.BuildString, out var build) ? build : 0;

        public User User { get; private set; }

        public IGuestUser GuestUser => User as IGuestUser;

        public IRecoveryUser RecoveryUser => User as IRecoveryUser;

        public string HsspKeytag => RecoveryUser?.HsspKeytag;

        public string CurrentEntrySid => User?.Keytag;

        public string LocationPreview => User?.PrimaryClubId;

        public List<MarketingProgramSettingObject> MarketingProgramSettingObjects => ProjectFusionSettings.Setting.BffClub.ClubAttributes.MarketingSettings.ProgramSettings;

        public ProjectFusionSettings ProjectFusionSettings { get; private set; } = new();

        /// <summary>
        /// True only when a user is loaded and has no primary club; with no user it is false.
        /// </summary>
        public bool IsKeytagDisplayingDefaultClub => User is not null && string.IsNullOrEmpty(User.PrimaryClubId);

        public bool EnableScreenshotReport { get; set; }

        /// <summary>
        /// An account on the easy-off plan is cancelling its membership; its keytag shows no club messages.
        /// </summary>
        public static bool IsUserEasyOff() =>
            DependencyContainer.Resolve<IUserManager>().User?.MembershipTypeList.Contains("EasyOff") == true;

        public bool IsCurrentMembershipBillingActive => User?.BillingActive == true;

        public int GuestPassSlots => User?.GuestPassSlots ?? 0;

        public Task StartMonitoringOverdueBalance() => DependencyContainer.Resolve<IOverdueBalanceManager>().StartMonitoringOverdueBalance();

        public bool HasUser<T>() => User is T;

        public bool TryGetCompetitorMemberUser(out User member)
        {
            // Any loaded user that is neither a guest nor a recovery user and has a keytag counts.
            // Otherwise member is null and the method returns false.
            member = User is not null and not IGuestUser and not IRecoveryUser && !string.IsNullOrEmpty(User.Keytag) ? User : null;
            return member is not null;
        }

        public bool TryGetGenericUser(out GenericUser user)
        {
            user = User is null ? null : new GenericUser(User);
            return user is not null;
        }

        public string GetHsspUserOageKeytag() => RecoveryUser?.Keytag;

        public async Task<PFXResponse> UpdateBirthDate(DateTime birthDate)
        {
            // The date is sent as yyyy-MM-dd, for example 1990-03-07. The keytag is reread only on
            // success, so a failed save leaves User unchanged.
            var response = await _api.PostAsync<object>("keytag/birth-date", new { birthDate = birthDate.ToString("yyyy-MM-dd") });
            if (response.ResponseCode == PFXResponseCodes.Success)
                await RefreshKeytagUserAsync();
            return response;
        }

        public Task BeginProspectOnboarding() => Browser.Default.OpenAsync(ServerURLS.JoinUrl);

        public Task BeginActiveYMPOnboarding() => Browser.Default.OpenAsync($"{ServerURLS.JoinUrl}?keytag={Uri.EscapeDataString(User?.GuestKeytag ?? string.Empty)}");

        public Task BeginGuestToCompetitorMemberOnboarding() => DependencyContainer.Resolve<IStateMachine>().GoToLinkMembershipPreviewAsync();

        public Task BeginYMPGuestOnboarding() => BeginProspectOnboarding();

        public async Task ShowPfxAlertWebViewPageWhenUserIsValid(string url)
        {
            // One refresh is tried when no user is loaded. If User is still null afterwards,
            // nothing is opened.
            if (User is null)
                await RefreshUserDetailsFromServer();
            if (User is not null)
                await Browser.Default.OpenAsync(url);
        }

        /// <summary>
        /// Reads the account's keytag, membership and club from the backend, then tells the listeners.
        /// </summary>
        async Task RefreshKeytagUserAsync()
        {
            var response = await _api.GetAsync<JObject>("keytag");
            // A failed read returns early, keeping the previous User and raising no event.
            if (!response.HasValue)
                return;
            var json = response.Response;
            // kind selects the subtype: Guest, GuestOnly and DayPassGuest get their own classes,
            // and any other value or a missing kind gives a plain User.
            User = (string)json["kind"] switch
            {
                "Guest" => json.ToObject<PFGuestUser>(),
                "GuestOnly" => json.ToObject<PFGuestOnlyUser>(),
                "DayPassGuest" => json.ToObject<PFDayPassGuestUser>(),
                _ => json.ToObject<User>()
            };
            User.UserData = CurrentUserDetails;
            // A fresh settings object drops earlier program settings, and a missing
            // marketingPrograms gives an empty list rather than null.
            ProjectFusionSettings = new ProjectFusionSettings();
            ProjectFusionSettings.Setting.BffClub.ClubAttributes.MarketingSettings.ProgramSettings =
                json["marketingPrograms"]?.ToObject<List<MarketingProgramSettingObject>>() ?? new();
            UserDetailsChanged?.Invoke(this, new UserDetailsChangedEventArgs(CurrentUserDetails));
        }
    }
}
