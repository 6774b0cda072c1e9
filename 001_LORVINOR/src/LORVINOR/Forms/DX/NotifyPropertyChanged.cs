/*
 * Gives view models change notification. SetProperty stores a value and raises PropertyChanged
 * only when the default equality comparer sees a change, and reports whether it did. The two other
 * setters pass straight through to it.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace LORVINOR.Forms.DX;

public partial class NotifyPropertyChanged : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// CallerMemberName fills in the calling property's name, so setters can call it with no
    /// arguments. When there are no subscribers, nothing is raised.
    /// </summary>
    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

    /// <summary>
    /// Sets the field and raises PropertyChanged when the value changes; returns whether it changed.
    /// </summary>
    protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
    {
        if (EqualityComparer<T>.Default.Equals(field, value))
            return false;
        field = value;
        OnPropertyChanged(propertyName);
        return true;
    }

    protected bool SetPropertyChanged<T>(ref T field, T value, [CallerMemberName] string propertyName = null) =>
        SetProperty(ref field, value, propertyName);

    protected bool SetValue<T>(ref T field, T value, [CallerMemberName] string propertyName = null) =>
        SetProperty(ref field, value, propertyName);
}
