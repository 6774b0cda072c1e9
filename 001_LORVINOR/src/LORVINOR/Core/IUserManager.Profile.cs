using PF.Models.DTO.PFX.MobileService;

namespace LORVINOR.Core
{
    public partial interface IUserManager
    {
        /// <summary>
        /// The member's personal details as last read from the backend; null until read.
        /// </summary>
        BffMemberDetails MemberDetails { get; }

        /// <summary>
        /// Reads the member's personal details and their profile picture from the backend.
        /// </summary>
        Task<PFXResponse<BffMemberDetails>> RefreshMemberDetails();

        /// <summary>
        /// Whether the account has a gym membership, which the club's payment provider keeps a record of.
        /// </summary>
        bool HasMember { get; }

        /// <summary>
        /// The name of the unit the member's body weight is given in.
        /// </summary>
        string BodyWeightUnit { get; }

        string MemberId { get; }

        string HashedMemberKey { get; }

        string UniqueKeySourceType { get; }

        string OwnershipCode { get; }

        string MemberMembershipStatus { get; }

        string FullSizeProfileUploadUri { get; }

        string SmallProfileUploadUri { get; }

        /// <summary>
        /// The member's profile picture; null while they have none.
        /// </summary>
        byte[] MemberProfilePicture { get; }

        string FirstName { set; }

        string LastName { set; }

        DateTime? MemberBirthDateTime { set; }

        IMobileService MobileServices { get; }

        /// <summary>
        /// Uploads a profile picture; the answer is the uploaded file, which a change of the member's
        /// details then attaches to the account.
        /// </summary>
        Task<PFXServicesResponse<BffMediaDto>> UpdateMemberProfilePicture(byte[] picture, FileTypeEnum fileType);
    }
}
