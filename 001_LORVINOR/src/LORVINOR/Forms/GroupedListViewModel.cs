/*
 * Observable collection that also carries a display name alongside its items.
 */
using LORVINOR.Utilities;

namespace LORVINOR.Forms;

public class GroupedListViewModel<T> : SmartObservableCollection<T>
{
    private string displayName = null!;

    public string DisplayName { get => displayName; set => displayName = value; }
}
