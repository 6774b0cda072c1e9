/*
 * QR code suffixes held in EnumHelper's Value: /mobile for Mobile, /watch for Watch, and None.
 */
using LORVINOR.Core.Extensions;

namespace LORVINOR.Forms.Services
{
    public enum QRCodeSuffix
    {
        [EnumHelper(Value = "")]
        None,
        [EnumHelper(Value = "/mobile")]
        Mobile,
        [EnumHelper(Value = "/watch")]
        Watch
    }
}
