namespace LORVINOR.Core
{
    public partial interface IUserManager
    {
        /// <summary>
        /// What the device was registered with: the member's country.
        /// </summary>
        DeviceRegistrationInfo DeviceRegistrationInfo { get; }
    }

    public record DeviceRegistrationInfo(string Country);
}
