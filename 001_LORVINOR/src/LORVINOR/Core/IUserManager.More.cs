namespace LORVINOR.Core
{
    public partial interface IUserManager
    {
        /// <summary>
        /// What the device was registered with: the member's country.
        /// </summary>
        DeviceRegistrationInfo DeviceRegistrationInfo { get; }

        /// <summary>
        /// The signed-in member's name and email.
        /// </summary>
        UserData CurrentUserBasicDetails { get; }
    }

    public record DeviceRegistrationInfo(string Country);
}
