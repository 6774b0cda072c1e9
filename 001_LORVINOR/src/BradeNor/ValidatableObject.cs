using System.Runtime.CompilerServices;

namespace BradeNor;

public partial class ValidatableObject<T> : ExtendedBindableObject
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

    public ValidatableObject(T value) : this()
    {
        Value = value;
    }

    T value;

    /// <summary>
    /// A new value is announced and handed to ActionOnValueChange; it is checked on Validate.
    /// </summary>
    public T Value
    {
        get => value;
        set
        {
            this.value = value;
            OnPropertyChanged();
            ActionOnValueChange?.Invoke(value);
        }
    }

    public Action<T> ActionOnValueChange {set; private get;}

    string error;
    string warning;
    bool isEnabled = true;

    /// <summary>
    /// The message shown with the value; a view model sets it from the failed rules or the backend.
    /// </summary>
    public string Error { get => error; set { error = value; OnPropertyChanged(); } }

    public string Warning { get => warning; set { warning = value; OnPropertyChanged(); } }

    public bool IsEnabled { get => isEnabled; set { isEnabled = value; OnPropertyChanged(); } }

    public List<IValidationRule<T>> Validations { get; set; } = new();

    public void AddRule(IValidationRule<T> rule) => Validations.Add(rule);

    /// <summary>
    /// Checks the value against every rule: ValidationErrors gets the messages of those that fail.
    /// </summary>
    public bool Validate()
    {
        ValidationErrors = Validations.Where(rule => !rule.Check(Value)).Select(rule => rule.ValidationMessage).ToList();
        IsValid = ValidationErrors.Count == 0;
        OnPropertyChanged(nameof(ValidationErrors));
        return IsValid;
    }
    public List<string> ValidationErrors { set; get; }

    /// <summary>
    /// IsValid is a plain property and raises no change notification.
    /// </summary>
    public bool IsValid {set; get;}
}
