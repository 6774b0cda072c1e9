namespace LORVINOR.Forms;

public partial class DXEntryWithErrorViewModel<T>
{
    /// <summary>
    /// The field's own entry, which the form that shows this field puts on screen.
    /// </summary>
    public Entry Entry { get; } = new();

    /// <summary>
    /// Setting false takes the keyboard away from the field.
    /// </summary>
    public bool IsFocused
    {
        get => Entry.IsFocused;
        set
        {
            if (value)
                Entry.Focus();
            else
                Entry.Unfocus();
        }
    }
}
