namespace LORVINOR.Forms;

public partial class DXPickerEntryWithErrorViewModel<T>
{
    /// <summary>
    /// What the picker offers.
    /// </summary>
    public List<T> Items => source ?? [];
}
