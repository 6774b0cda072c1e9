/*
 * Adds an OnReset event to SmartObservableCollection that fires after each Reset.
 */
using LORVINOR.Utilities;

namespace BradeNor.DX.ChooseClub.Utils;

public class ExtendedObservableCollection<T> : SmartObservableCollection<T>
{
    public event EventHandler OnReset;

    public override void Reset(IEnumerable<T> range)
    {
        ResetInternal(range);
        // Raised only after the base reset, so handlers see the new items.
        OnReset?.Invoke(this, EventArgs.Empty);
    }

    private void ResetInternal(IEnumerable<T> range)
        => base.Reset(range);
}
