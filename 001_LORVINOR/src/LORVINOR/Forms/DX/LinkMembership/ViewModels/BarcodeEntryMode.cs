/*
 * How a membership barcode is entered: camera, by hand, or a mobile member ID.
 */
namespace LORVINOR.Forms.DX.LinkMembership.ViewModels
{
    public enum BarcodeEntryMode
    {
        Camera,
        Manual,
        MobileAppMemberID
    }
}
