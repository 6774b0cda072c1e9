/*
 * Two read-only views built from CurrentUserDetails, read afresh on every access.
 */
namespace LORVINOR.Core
{
    public partial class UserManager
    {
        public DeviceRegistrationInfo DeviceRegistrationInfo => new(CurrentUserDetails?.Country);

        public UserData CurrentUserBasicDetails => CurrentUserDetails;
    }
}
