using System.Runtime.CompilerServices;

namespace LORVINOR.Forms
{
    public abstract partial class ViewModelBase
    {
        /// <summary>
        /// Sets the value through the setter and raises the change, when it differs from what the
        /// getter reads.
        /// </summary>
        protected bool IfPropertyChanged<T>(T value, Func<T> getter, Action<T> setter, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(getter(), value))
                return false;
            setter(value);
            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
