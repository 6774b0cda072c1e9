using Microsoft.Maui.ApplicationModel.Communication;

namespace LORVINOR.Forms
{
    public partial class DeviceService : IDeviceService
    {
        public IPhoneDialer PhoneDialer { get; } = new LauncherPhoneDialer();

        /// <summary>
        /// An iPhone sends text messages.
        /// </summary>
        public SMSFeature SMSFeature => SMSFeature.Available;

        /// <summary>
        /// Dials through the system's handler of tel: links.
        /// </summary>
        sealed class LauncherPhoneDialer : IPhoneDialer
        {
            public bool IsSupported => true;

            public void Open(string number) => _ = Launcher.OpenAsync(new Uri($"tel:{new string(number.Where(c => char.IsDigit(c) || c == '+').ToArray())}"));
        }
    }
}
