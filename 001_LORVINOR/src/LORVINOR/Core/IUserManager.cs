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

        Task RefreshUserInfo();
    }

    public class EmailStatus
    {
        public bool Registered { get; set; }

        public bool Verified { get; set; }
    }
}
