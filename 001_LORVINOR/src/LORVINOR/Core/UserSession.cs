using Newtonsoft.Json;

namespace LORVINOR.Core
{
    /// <summary>
    /// What the app keeps of the signed-in member's session: the features of their plan, a purchase
    /// not completed before they signed in, and what they saw of the digital membership.
    /// </summary>
    public class UserSession(Func<string, bool> isFeatureIncluded, Func<UserData> userData)
    {
        const string IncompletePurchaseKey = "incomplete_in_app_purchase";
        const string DigitalMembershipScreensKey = "digital_membership_screens_used";

        public AppFeatureset Featureset { get; } = new(isFeatureIncluded);

        public IncompleteInAppPurchaseInfo IncompleteInAppPurchaseInfo { get; set; } =
            JsonConvert.DeserializeObject<IncompleteInAppPurchaseInfo>(Preferences.Get(IncompletePurchaseKey, "null"));

        public SessionUser CurrentUser { get; } = new(userData,
            JsonConvert.DeserializeObject<Dictionary<string, bool>>(Preferences.Get(DigitalMembershipScreensKey, "{}")));

        internal void Save() => Preferences.Set(IncompletePurchaseKey, JsonConvert.SerializeObject(IncompleteInAppPurchaseInfo));

        internal void SaveUser() => Preferences.Set(DigitalMembershipScreensKey, JsonConvert.SerializeObject(CurrentUser.DigitalMembershipScreenUsed));
    }

    /// <summary>
    /// The features of the member's plan.
    /// </summary>
    public class AppFeatureset(Func<string, bool> isIncluded)
    {
        public AppFeatureState GetFeatureByName(string name) => new(isIncluded(name));
    }

    public record AppFeatureState(bool IsAllowed);

    /// <summary>
    /// A purchase started at the app store that the app did not complete.
    /// </summary>
    public class IncompleteInAppPurchaseInfo
    {
        public string ProductId { get; set; }
    }

    /// <summary>
    /// The signed-in member as the session knows them.
    /// </summary>
    public class SessionUser(Func<UserData> userData, Dictionary<string, bool> screensUsed)
    {
        /// <summary>
        /// Whether the member holds the app's digital membership (a membership of the Digital plan).
        /// </summary>
        public bool HasDigitalMembership =>
            userData()?.Memberships.Any(m => string.Equals(m.Plan, "Digital", StringComparison.OrdinalIgnoreCase)) == true;

        /// <summary>
        /// Where the member went through the digital membership's screens, by the place's identifier.
        /// </summary>
        public Dictionary<string, bool> DigitalMembershipScreenUsed { get; } = screensUsed ?? [];
    }

    public partial interface IUserManager
    {
        UserSession UserCurrentSession { get; }

        /// <summary>
        /// Keeps the session on the device.
        /// </summary>
        Task SaveSession();

        /// <summary>
        /// Keeps what the member saw on the device.
        /// </summary>
        Task SaveUserIfNeeds();
    }

    public partial class UserManager
    {
        UserSession _session;

        public UserSession UserCurrentSession => _session ??= new(
            name => BradeNor.DependencyContainer.Resolve<IFeatureAvailability>().IsIncluded(name), () => CurrentUserDetails);

        public Task SaveSession()
        {
            UserCurrentSession.Save();
            return Task.CompletedTask;
        }

        public Task SaveUserIfNeeds()
        {
            UserCurrentSession.SaveUser();
            return Task.CompletedTask;
        }
    }
}
