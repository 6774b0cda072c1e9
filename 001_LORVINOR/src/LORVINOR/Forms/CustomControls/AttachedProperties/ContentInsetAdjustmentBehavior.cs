/*
 * Automatic is set to 0, so ScrollableAxes, Never and Always are 1 to 3.
 */
namespace LORVINOR.Forms.CustomControls.AttachedProperties
{
    public enum ContentInsetAdjustmentBehavior
    {
        Automatic = 0,
        ScrollableAxes,
        Never,
        Always
    }
}
