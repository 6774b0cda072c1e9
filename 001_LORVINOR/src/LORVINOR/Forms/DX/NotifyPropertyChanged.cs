using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace LORVINOR.Forms.DX;

public class NotifyPropertyChanged : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// CallerMemberName fills in the calling property's name, so setters can call this without
    /// arguments.
    /// </summary>
    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
}
