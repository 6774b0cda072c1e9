namespace LORVINOR.Forms;

public partial class DXEntry
{
    /// <summary>
    /// Runs when the member taps the entry's right text, which shows or hides a password.
    /// </summary>
    public Action ShowPasswordButtonClicked
    {
        get => RightTappedAction;
        set => RightTappedAction = value;
    }

    /// <summary>
    /// Raised when the entry's field gets focus, for the page to put the caret after the text.
    /// </summary>
    public event EventHandler<FocusEventArgs> SetFocusAtEnd
    {
        add => Focused += value;
        remove => Focused -= value;
    }
}
