using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Core
{
    public partial interface IUserManager
    {
        /// <summary>
        /// The signed-in account as the club knows it (its keytag, membership and home club); null until
        /// <see cref="RefreshUserDetailsFromServer"/> has read it from the backend.
        /// </summary>
        User User { get; }

        /// <summary>
        /// The account as a guest; null for a member.
        /// </summary>
        IGuestUser GuestUser { get; }

        IRecoveryUser RecoveryUser { get; }

        string HsspKeytag { get; }

        /// <summary>
        /// The member's id at the club's entry: their keytag's code.
        /// </summary>
        string CurrentEntrySid { get; }

        /// <summary>
        /// The club the member's screens show, as analytics names it: their home club.
        /// </summary>
        string LocationPreview { get; }

        /// <summary>
        /// The marketing programmes of the member's club, as the backend offers them to this member.
        /// </summary>
        List<MarketingProgramSettingObject> MarketingProgramSettingObjects { get; }

        ProjectFusionSettings ProjectFusionSettings { get; }

        /// <summary>
        /// True while the keytag shows the default club, because the member has no home club of their own.
        /// </summary>
        bool IsKeytagDisplayingDefaultClub { get; }

        /// <summary>
        /// Whether a screenshot of the keytag is reported to the backend.
        /// </summary>
        bool EnableScreenshotReport { get; set; }

        /// <summary>
        /// Whether the signed-in account is of that kind (<see cref="IPFGuestUser"/>, <see cref="IRecoveryUser"/>, …).
        /// </summary>
        bool HasUser<T>();

        /// <summary>
        /// The account of a member with a membership of their own.
        /// </summary>
        bool TryGetCompetitorMemberUser(out User member);

        bool TryGetGenericUser(out GenericUser user);

        string GetHsspUserOageKeytag();

        /// <summary>
        /// Whether the member's membership has no balance past due.
        /// </summary>
        bool IsCurrentMembershipBillingActive { get; }

        /// <summary>
        /// How many guests the member's membership lets them have.
        /// </summary>
        int GuestPassSlots { get; }

        /// <summary>
        /// Tells the member of a balance past due, if they have one.
        /// </summary>
        Task StartMonitoringOverdueBalance();

        /// <summary>
        /// Keeps the member's birthday on their account, then reads the account again.
        /// </summary>
        Task<PFXResponse> UpdateBirthDate(DateTime birthDate);

        /// <summary>
        /// Opens the join flow for someone who is not a member yet.
        /// </summary>
        Task BeginProspectOnboarding();

        /// <summary>
        /// Opens the join flow for a guest whose keytag is locked.
        /// </summary>
        Task BeginActiveYMPOnboarding();

        /// <summary>
        /// Opens the flow that links a membership to the account.
        /// </summary>
        Task BeginGuestToCompetitorMemberOnboarding();

        Task BeginYMPGuestOnboarding();

        /// <summary>
        /// Opens the page at the url for a signed-in member with their details read; otherwise nothing opens.
        /// </summary>
        Task ShowPfxAlertWebViewPageWhenUserIsValid(string url);
    }
}
