/*
 * How being offline shows: view, snackbar, overlay page or popup, or None.
 */
namespace LORVINOR.Forms
{
    public enum OfflineAppearance
    {
        OfflineView,
        Snackbar,
        None,
        OverLeyPage,
        OverLeyPopupPage,
    }
}
