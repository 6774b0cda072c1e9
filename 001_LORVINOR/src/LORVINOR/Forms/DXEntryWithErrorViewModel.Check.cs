namespace LORVINOR.Forms;

using BradeNor;

public abstract partial class DXEntryWithErrorViewModel
{
    /// <summary>
    /// Whether the entry shows its error; a form turns it on once it checks its fields.
    /// </summary>
    public bool IsCheckable { get; set; }

    /// <summary>
    /// Checks the value by the entry's rules; a failed check shows its error.
    /// </summary>
    public abstract bool ValidateForm();
}


public partial class DXEntryWithErrorViewModel<T>
{
    readonly Func<T, bool> _isValid;
    readonly Action<T> _invalidValueEntered;
    bool _hasError;

    /// <summary>
    /// An entry checked by the rule; a value that fails it is handed to the callback.
    /// </summary>
    public DXEntryWithErrorViewModel(Func<T, bool> isValid, Action<T> invalidValueEntered = null)
    {
        _isValid = isValid;
        _invalidValueEntered = invalidValueEntered;
    }

    public bool HasError
    {
        get => _hasError;
        private set => SetProperty(ref _hasError, value);
    }

    /// <summary>
    /// Checks the value from now on showing the error; answers whether it passes.
    /// </summary>
    public override bool ValidateForm() => Validate();

    public bool Validate()
    {
        IsCheckable = true;
        if (_validatableObject is not null)
            _validatableObject.Value = _value;
        var isValid = _isValid?.Invoke(_value) ?? _validatableObject?.Validate() ?? true;
        Error = isValid ? null : _validatableObject?.ValidationErrors.FirstOrDefault() ?? Error;
        HasError = !isValid;
        if (!isValid)
            _invalidValueEntered?.Invoke(_value);
        return isValid;
    }
}
