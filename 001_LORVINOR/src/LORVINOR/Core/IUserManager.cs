namespace LORVINOR.Core
{
    /// <summary>
    /// The signed-in member's account, profile and settings, kept in step with the backend.
    /// </summary>
    public partial interface IUserManager
    {
        /// <summary>
        /// The signed-in member's data; null while nobody is signed in.
        /// </summary>
        UserData CurrentUserDetails { get; }

        /// <summary>
        /// The signed-in member; their data is null while nobody is signed in.
        /// </summary>
        User CurrentUser { get; }

        /// <summary>
        /// Signs the member in with their email and password, and keeps their credentials.
        /// </summary>
        Task<PFXResponse<UserData>> LogIn(string email, string password);

        /// <summary>
        /// Signs the member out here and at the backend, and forgets their credentials.
        /// </summary>
        Task LogOut();

        /// <summary>
        /// Creates an app account; the backend then sends the member a link that verifies the email.
        /// </summary>
        Task<PFXResponse<UserData>> CreateAccount(string email, string password, string firstName, string lastName, string country);

        /// <summary>
        /// Whether the email belongs to an app account, and whether that account's email is verified.
        /// </summary>
        Task<PFXResponse<EmailStatus>> GetEmailStatus(string email);

        Task<PFXResponse<object>> ResendVerificationEmail(string email);

        Task RefreshUserDetailsFromServer();

        /// <summary>
        /// Takes the next link that waits to be opened once the member is signed in.
        /// </summary>
        bool TryDequeueDeeplink(out string url);

        Task RefreshUserSettingDetails();

        /// <summary>
        /// Raised when the member's details, their membership with them, were downloaded anew.
        /// </summary>
        event EventHandler<UserManager.UserDetailsChangedEventArgs> UserDetailsChanged;

        /// <summary>
        /// Downloads the member's details and membership, keeps them on the device and tells the listeners.
        /// </summary>
        Task DownloadUserDetails();

        /// <summary>
        /// What the backend offers the signed-in member (call-to-action cards); null until read.
        /// </summary>
        MemberInfo CurrentUserInfo { get; }

        /// <summary>
        /// Whether the member's info has been read.
        /// </summary>
        bool HasCurrentUserInfo { get; }

        /// <summary>
        /// Keeps the member's club and their client id in the club's own software.
        /// </summary>
        Task UpdateZeroNinetyFiveClientInformation(string clubNumber, string crmClientId);

        /// <summary>
        /// Reads the member's info anew; answers whether the backend gave it.
        /// </summary>
        Task<LORVINOR.Core.Models.ResultType> RefreshUserInfo();

        /// <summary>
        /// The member's account data, from the backend where the app has none yet.
        /// </summary>
        Task<UserData> GetUserData();

        /// <summary>
        /// The billing of the member's membership: its agreement.
        /// </summary>
        CurrentBillingInfo CurrentBilling { get; }

        /// <summary>
        /// What the member's membership is: none, or one on a promotion.
        /// </summary>
        CurrentMembershipInfo CurrentMembership { get; }
    }

    public class EmailStatus
    {
        public bool Registered { get; set; }

        public bool Verified { get; set; }
    }

    /// <summary>
    /// The billing of a membership, by its agreement's number.
    /// </summary>
    public record CurrentBillingInfo(string Id);

    /// <summary>
    /// Whether the member has no gym membership, and whether theirs came with a promotion.
    /// </summary>
    public record CurrentMembershipInfo(bool IsNonMember, bool IsPromotional);
}
