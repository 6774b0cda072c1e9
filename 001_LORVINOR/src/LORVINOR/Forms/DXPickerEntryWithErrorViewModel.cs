/*
 * Picker field that keeps its selection in Value, either set directly or looked up by index in
 * Source. Name fills the placeholder.
 */
using System.Collections.Generic;
using System.Linq;

namespace LORVINOR.Forms;

public partial class DXPickerEntryWithErrorViewModel<T> : DXEntryWithErrorViewModel<T>
{
    private List<T>? source;

    public List<T> Source
    {
        set => source = value;
    }

    public string Name
    {
        set => Placeholder = value;
    }

    public T SelectedItem
    {
        get => Value;
        set
        {
            Value = value;
        }
    }
    public int SelectedIndex
    {
        set
        {
            // A missing Source or an out-of-range index, such as -1, sets Value to default(T) and
            // does not throw.
            var item = source is null ? default! : source.ElementAtOrDefault(value);
            Value = item;
        }
    }
}
