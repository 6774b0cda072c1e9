namespace PF.Models.DTO.PFX.MobileService
{
    /// <summary>
    /// The member's personal details as the backend keeps them, and the member record that goes to the
    /// club's payment provider for a member with a gym membership.
    /// </summary>
    public class BffMemberDetails
    {
        public string UniqueKeyHashCode { get; set; }

        public string UniqueKeySourceType { get; set; }

        public string OwnershipCode { get; set; }

        public List<BffMemberFullDetailsOwnerships> Ownerships { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Email { get; set; }

        public string PhoneNumber { get; set; }

        public DateTime? MemberBirthDateTime { get; set; }

        public string MembershipStatus { get; set; }

        /// <summary>
        /// The gym membership's barcode; null for an account without one.
        /// </summary>
        public string AccountMemberId { get; set; }

        /// <summary>
        /// Where the member's profile picture is read; null while they have none.
        /// </summary>
        public string FullSizeProfileUploadUri { get; set; }

        public string SmallProfileUploadUri { get; set; }
    }

    public class BffMemberFullDetailsOwnerships
    {
        public string OwnershipCode { get; set; }
    }

    /// <summary>
    /// A change of the member's personal details; Media attaches a picture uploaded before.
    /// </summary>
    public class BffAccountUpdateRequest
    {
        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string BirthDateString { get; set; }

        public string Email { get; set; }

        public string PhoneNumber { get; set; }

        public BffMediaDto Media { get; set; }
    }

    /// <summary>
    /// A file uploaded to the backend.
    /// </summary>
    public class BffMediaDto
    {
        public string Id { get; set; }

        public string FileType { get; set; }

        public string Uri { get; set; }
    }

    public enum FileTypeEnum
    {
        IMAGE_JPG,
        IMAGE_PNG
    }
}
