using Newtonsoft.Json;
using PF.Models.DTO.PFX.MobileService;

namespace LORVINOR.Core
{
    /// <summary>
    /// The signed-in member.
    /// </summary>
    public class User
    {
        public UserData UserData { get; set; }
    }

    /// <summary>
    /// The member's account data from the backend.
    /// </summary>
    public class UserData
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
    }
}
