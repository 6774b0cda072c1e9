/*
 * Snackbar styles: regular (0), success, error, and one with an undo button.
 */
namespace LORVINOR.Forms.DX.CustomControls
{
    public enum SnackbarType
    {
        Regular = 0,
        Success,
        Error,
        WithUndoButton
    }
}
