/*
 * Holds view-model state for an entry field that shows a validation error. The base class keeps
 * bindable display properties, and the generic subclass validates its value through an optional
 * ValidatableObject. Running ValidationCommand validates, then reports either the first error or a
 * cleared error through the ErrorChanged callback. On success it also passes the current value to
 * ValueChanged.
 */
namespace LORVINOR.Forms;

using System;
using System.Linq;
using System.Windows.Input;
using LORVINOR.Forms.DX;
using BradeNor;

public abstract partial class DXEntryWithErrorViewModel : NotifyPropertyChanged
{
    string _error;
    bool _isEnable;
    double _opacity = 1.0;
    /// <summary>
    /// Protected so the generic subclass can raise it. It is set only through the write-only
    /// ErrorChanged property.
    /// </summary>
    protected Action<string> _errorChanged;
    string _placeholder;
    int? _maxLength;

    public abstract ICommand ValidationCommand { get; }

    public string Error { get => _error; set => SetProperty(ref _error, value); }
    public Action<string> ErrorChanged { set => _errorChanged = value; }
    public bool IsEnable { get => _isEnable; set => SetProperty(ref _isEnable, value); }
    public string Placeholder { get => _placeholder; set => SetProperty(ref _placeholder, value); }
    public Microsoft.Maui.Graphics.Color TextColor { set; get; }
    public double Opacity { get => _opacity; set => SetProperty(ref _opacity, value); }
    public int? MaxLength { get => _maxLength; set => SetProperty(ref _maxLength, value); }

    /// <summary>
    /// Set by ValidationCommand, and false until a validation run passes.
    /// </summary>
    public bool IsModalValid { get; protected set; }
}

public partial class DXEntryWithErrorViewModel<T> : DXEntryWithErrorViewModel
{
    Action<T> _valueChanged;
    readonly ValidatableObject<T> _validatableObject;
    T _value;

    public override ICommand ValidationCommand
    {
        get
        {
            // A new Command is built on every read of this property, so each caller gets its own
            // instance.
            return new Command(async () =>
            {
                // Without a validator the command does nothing: no callbacks run and IsModalValid
                // keeps its last value.
                if (_validatableObject is null) return;

                _validatableObject.Validate();

                // The loop body returns on its first pass, so only the first error is reported and
                // the value is not forwarded.
                foreach (var error in _validatableObject.ValidationErrors)
                {
                    IsModalValid = false;
                    _errorChanged?.Invoke(error);
                    return;
                }

                // Reached only when there are no errors. IsModalValid takes the validator's own
                // IsValid, and invoking with default (null) clears the shown error.
                IsModalValid = _validatableObject.IsValid;
                _errorChanged?.Invoke(default);
                _valueChanged?.Invoke(_value);

            });
        }
    }

    public Action<T> ValueChanged { set => _valueChanged = value; }

    public DXEntryWithErrorViewModel(ValidatableObject<T> validatableObject = null)
    {
        _validatableObject = validatableObject;
    }


    /// <summary>
    /// A plain field with no change notification. ValidationCommand forwards whatever value is held
    /// when it runs.
    /// </summary>
    public T Value { get => _value; set => _value = value; }
}
