using Newtonsoft.Json;
using PF.Models.DTO.PFX.MobileService;

namespace LORVINOR.Core
{
    /// <summary>
    /// The signed-in member as the club knows them: their keytag, membership and home club.
    /// </summary>
    public partial class User
    {
        public UserData UserData { get; set; }

        public string Id { get; set; }

        /// <summary>
        /// The member's id in the club's membership system: their membership's.
        /// </summary>
        public string emsMemberId => UserData?.Memberships.FirstOrDefault()?.Barcode;

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Email { get; set; }

        public DateTime? BirthDate { get; set; }

        /// <summary>
        /// The code that checks the member in at the club's front desk; empty without a membership.
        /// </summary>
        public string Keytag { get; set; }

        /// <summary>
        /// The code of the guest pass a member gave this account, if any.
        /// </summary>
        public string GuestKeytag { get; set; }

        public LORVINOR.Forms.KeytagMembershipType MembershipType { get; set; }

        public List<string> MembershipTypeList { get; set; } = new();

        public string PrimaryClubId { get; set; } = string.Empty;

        public Club PrimaryClub { get; set; } = new();

        public string MembershipClubId { get; set; } = string.Empty;

        public int KeytagProgram { get; set; }

        public string ProspectType { get; set; }

        public string PromoCode { get; set; }

        /// <summary>
        /// Whether the membership has no balance past due.
        /// </summary>
        public bool BillingActive { get; set; }

        public int GuestPassSlots { get; set; }

        /// <summary>
        /// The classes the member booked, as last read.
        /// </summary>
        public ICollection<LORVINOR.Models.DTO.PFX.MobileService.BffClassesResponse> MemberImAttending { get; set; }
    }

    public class Club
    {
        public string Id { get; set; }

        public string Name { get; set; }
    }

    /// <summary>
    /// Someone who comes to a club as a guest rather than as a member.
    /// </summary>
    public interface IGuestUser
    {
        int ShowBlackCardTrial { get; }

        string ClubRegion { get; }

        string ProspectType { get; }

        int KeytagProgram { get; }
    }

    /// <summary>
    /// The guest of a Black Card member, on the guest pass that member gave them.
    /// </summary>
    public interface IPFGuestUser : IGuestUser
    {
    }

    /// <summary>
    /// A guest with a day pass to a club.
    /// </summary>
    public interface IPFDayPassGuestUser : IGuestUser
    {
    }

    /// <summary>
    /// A guest with no other tie to the clubs than their guest keytag.
    /// </summary>
    public interface IPFGuestOnlyUser : IGuestUser
    {
    }

    /// <summary>
    /// A recovered account: it carries an HSSP keytag beside the member's own.
    /// </summary>
    public interface IRecoveryUser
    {
        string Keytag { get; }

        string HsspKeytag { get; }

        string FirstName { get; }

        string LastName { get; }
    }

    /// <summary>
    /// A guest's account: the region of their club, and whether it offers them the Black Card trial.
    /// </summary>
    public abstract class GuestUserBase : User, IGuestUser
    {
        public int ShowBlackCardTrial { get; set; }

        public string ClubRegion { get; set; }
    }

    public class PFGuestUser : GuestUserBase, IPFGuestUser
    {
    }

    public class PFDayPassGuestUser : GuestUserBase, IPFDayPassGuestUser
    {
    }

    public class PFGuestOnlyUser : GuestUserBase, IPFGuestOnlyUser
    {
    }

    /// <summary>
    /// The signed-in account as such, whatever kind of user it is.
    /// </summary>
    public class GenericUser
    {
        public GenericUser(User user)
        {
            User = user;
        }

        public User User { get; }
    }

    /// <summary>
    /// The member's account data from the backend.
    /// </summary>
    public partial class UserData
    {
        [JsonProperty("id")]
        public string AccountHolderKey { get; set; }

        public string EVar15 { get; set; }

        public string Email { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Country { get; set; }

        public List<UserMembership> Memberships { get; set; } = new();

        /// <summary>
        /// The member's gym membership in full, once downloaded; null for a member without one.
        /// </summary>
        public MembershipInformation MembershipInformation { get; set; }
    }

    /// <summary>
    /// A gym membership linked to the member's app account.
    /// </summary>
    public class UserMembership
    {
        public string Barcode { get; set; }

        public string Plan { get; set; }

        public string HomeClub { get; set; }

        /// <summary>
        /// The agreement the membership is billed under.
        /// </summary>
        public string BillingId { get; set; }

        /// <summary>
        /// Whether the membership may be linked as it is to an annual one.
        /// </summary>
        public bool CanLinkCurrentMembership { get; set; }

        /// <summary>
        /// Whether an annual add-on may be added to the membership now.
        /// </summary>
        public bool IsAddAnnualActive { get; set; }
    }
}
