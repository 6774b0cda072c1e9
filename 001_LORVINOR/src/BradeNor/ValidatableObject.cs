using System.Runtime.CompilerServices;

namespace BradeNor;

public class ValidatableObject<T> : ExtendedBindableObject
{
    /// <summary>
    /// Starts with the default value of T and an empty error list, so ValidationErrors is never
    /// null after construction.
    /// </summary>
    public ValidatableObject()
    {
        Value = default;
        ValidationErrors = new List<string>();
    }

    protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        base.OnPropertyChanged(propertyName);
    }

    public T Value {set; private get;}
    public Action<T> ActionOnValueChange {set; private get;}
    public List<string> ValidationErrors { set; get; }

    /// <summary>
    /// IsValid is a plain property and raises no change notification.
    /// </summary>
    public bool IsValid {set; get;}
}
