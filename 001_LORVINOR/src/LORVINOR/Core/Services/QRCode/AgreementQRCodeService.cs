using System.Security.Cryptography;
using System.Text;
using Microsoft.Maui.Storage;

namespace LORVINOR.Core.Services.QRCode
{
    /// <summary>
    /// Makes the key that the QR code of a member's agreement carries, from the agreement's number.
    /// </summary>
    public static class DXAgreementQRGenerator
    {
        public static string GenerateAgreementKey(string agreementNumber) =>
            Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(agreementNumber ?? string.Empty)))[..16];
    }

    /// <summary>
    /// Keeps the key of the member's agreement QR code on the device.
    /// </summary>
    public static class AgreementQRCodeService
    {
        const string DxKey = "agreement_dx_key";

        public static void CacheDxKey(string key) => Preferences.Default.Set(DxKey, key);
    }
}
