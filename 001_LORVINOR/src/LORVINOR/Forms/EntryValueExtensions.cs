namespace LORVINOR.Forms;

/// <summary>
/// The text of a field's entry, read as the field's typed value.
/// </summary>
public static class EntryValueExtensions
{
    extension(Entry entry)
    {
        public string Value
        {
            get => entry.Text;
            set => entry.Text = value;
        }
    }
}
