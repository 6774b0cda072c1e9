namespace LORVINOR.Forms;

using System;
using System.Linq;
using System.Windows.Input;
using LORVINOR.Forms.DX;
using BradeNor;

public abstract class DXEntryWithErrorViewModel : NotifyPropertyChanged
{
    string _error;
    bool _isEnable;
    double _opacity = 1.0;
    protected Action<string> _errorChanged;
    string _placeholder;
    int? _maxLength;

    public abstract ICommand ValidationCommand { get; }

    public string Error { set => _error = value; }
    public Action<string> ErrorChanged { set => _errorChanged = value; }
    public bool IsEnable { set => _isEnable = value; }
    public string Placeholder { set => _placeholder = value; }
    public Microsoft.Maui.Graphics.Color TextColor { set; private get; }
    public double Opacity { set => _opacity = value; }
    public int? MaxLength { set => _maxLength = value; }

    public bool IsModalValid { get; protected set; }
}

public partial class DXEntryWithErrorViewModel<T> : DXEntryWithErrorViewModel
{
    Action<T> _valueChanged;

    public override ICommand ValidationCommand
    {
        get
        {
            // A new Command is built on every get, so bindings should read it once.
            return new Command(async () =>
            {
                if (_validatableObject is null) return;

                await _validatableObject.ValidateRulesOnLostFocusAsync();

                // The first failing rule reports its message and ends the command, so later errors
                // are not shown.
                foreach (var rule in _validatableObject.ValidationRulesAsync.Where(i => !i.IsValid))
                {
                    IsModalValid = false;
                    _errorChanged?.Invoke(rule.ErrorMessage);
                    return;
                }

                // Clears the error and passes the value on only when every rule passed.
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


    public T Value { set => _value = value; }
}
