using Microsoft.Maui.ApplicationModel.Communication;

namespace LORVINOR.Forms
{
    /// <summary>
    /// What the device offers the app: calling, messaging.
    /// </summary>
    public interface IDeviceService
    {
        IPhoneDialer PhoneDialer { get; }

        SMSFeature SMSFeature { get; }
    }

    public enum SMSFeature
    {
        Available,
        NotAvailable
    }
}
