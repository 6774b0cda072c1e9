/*
 * Holds the member profile from the backend and the member's picture bytes. RefreshMemberDetails
 * fills MemberDetails and, when the profile names an upload address, downloads the full-size
 * picture. The member properties below read through MemberDetails and are null until a refresh
 * succeeds. The name and birth-date setters write into whichever loaded object holds them and are
 * dropped when nothing is loaded. An uploaded picture is kept locally only when the backend
 * accepts it.
 */
using PF.Models.DTO.PFX.MobileService;
using BradeNor;
using LORVINOR.Models;

namespace LORVINOR.Core
{
    public partial class UserManager
    {
        public BffMemberDetails MemberDetails { get; private set; }

        public async Task<PFXResponse<BffMemberDetails>> RefreshMemberDetails()
        {
            var response = await _api.GetAsync<BffMemberDetails>("profile");
            // A failed call leaves the previous details and picture in place.
            if (!response.HasValue)
                return response;
            MemberDetails = response.Response;
            // Cleared before the download, so a profile with no picture, or a failed download,
            // never keeps the previous bytes.
            MemberProfilePicture = null;
            if (MemberDetails.FullSizeProfileUploadUri is { } uri && (await _api.GetStreamAsync(uri)).Response is { } stream)
            {
                // The stream is copied into memory so the picture is held as a plain array.
                using var bytes = new MemoryStream();
                await stream.CopyToAsync(bytes);
                MemberProfilePicture = bytes.ToArray();
            }
            return response;
        }

        public string BodyWeightUnit =>
            (DependencyContainer.Resolve<IPFX>().GetUserProfile()?.WeightUnits ?? BradeNor.Features.PersonalDetails.FitnessProfile.ViewModels.UnitsUtils.DefaultWeightUnits).GetUnitName();

        public bool HasMember => MemberDetails?.AccountMemberId is not null;

        public string MemberId => MemberDetails?.AccountMemberId;

        public string HashedMemberKey => MemberDetails?.UniqueKeyHashCode;

        public string UniqueKeySourceType => MemberDetails?.UniqueKeySourceType;

        public string OwnershipCode => MemberDetails?.OwnershipCode;

        public string MemberMembershipStatus => MemberDetails?.MembershipStatus;

        public string FullSizeProfileUploadUri => MemberDetails?.FullSizeProfileUploadUri;

        public string SmallProfileUploadUri => MemberDetails?.SmallProfileUploadUri;

        public byte[] MemberProfilePicture { get; private set; }

        public string FirstName
        {
            // Write-only; ignored until CurrentUserDetails has been loaded.
            set
            {
                if (CurrentUserDetails is not null)
                    CurrentUserDetails.FirstName = value;
            }
        }

        public string LastName
        {
            set
            {
                if (CurrentUserDetails is not null)
                    CurrentUserDetails.LastName = value;
            }
        }

        public DateTime? MemberBirthDateTime
        {
            set
            {
                if (MemberDetails is not null)
                    MemberDetails.MemberBirthDateTime = value;
            }
        }

        public IMobileService MobileServices => DependencyContainer.Resolve<IMobileService>();

        /// <summary>
        /// The picture is kept as the member's once the backend took it.
        /// </summary>
        public async Task<PFXServicesResponse<BffMediaDto>> UpdateMemberProfilePicture(byte[] picture, FileTypeEnum fileType)
        {
            // A null picture sends data as null; fileType is sent as the enum member's name.
            var response = new PFXServicesResponse<BffMediaDto>(await _api.PutAsync<BffMediaDto>("profile/picture",
                new { data = picture is null ? null : Convert.ToBase64String(picture), fileType = fileType.ToString() }));
            // Only an accepted upload replaces MemberProfilePicture; on failure the old bytes
            // stay.
            if (response.HasValue)
                MemberProfilePicture = picture;
            return response;
        }
    }
}
