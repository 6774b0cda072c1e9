/*
 * Entry control built around an inner TextField, with a label-style title, a right label and a
 * right icon. Most public properties are write-only: they either push straight to TextField or
 * store a private field that the event handlers read later. Typed text flows from OnTextChanged,
 * which enforces the length cap and runs TextChangedCommand, into Value and Text. ValueChanged
 * then mirrors Text back into the field or updates the label title. The focus handlers run
 * ValidateInput first, then raise the events and commands, then adjust the keyboard and RightLabel
 * visibility, and IsFocused tracks the result.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Windows.Input;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics.Text;

namespace LORVINOR.Forms;

public partial class DXEntry : DXBaseEntryControl
{
    #region Variables

    ICommand? _returnCommand;
    ICommand? _focusCommand;
    ICommand? _unFocusCommand;
    object? _returnCommandParameter;
    ReturnType _returnType = ReturnType.Default;
    bool _doneButtonEnabled = true;
    Keyboard _keyboard = Keyboard.Default;
    ICommand? _textChangedCommand;
    bool _isPassword;
    bool _isRightTextAlwaysVisible;
    bool _isTextPredictionEnabled;
    /// <summary>
    /// -1 means no limit. OnTextChanged enforces the cap only when the value is above 0, so 0 also
    /// means no limit.
    /// </summary>
    int _maxLength = -1;
    bool _enablePaste = true;
    ICommand? _rightIconCommand;
    bool _isFocusedOnRightIconTap = false;
    bool _isKeyboardAlwaysActive = false;
    string? _placeholderText;
    bool _ignoreWhiteSpaces = false;
    Style? _entryHelperTextStyle;
    Style? _rightTextStyle;
    ICommand? _rightTextCommand;
    bool _isSpellCheckEnabled = true;

    /// <summary>
    /// Raised from Handle_Focused and Handle_Unfocused with the inner field's event args. Unfocus
    /// drops every subscriber.
    /// </summary>
    public event EventHandler<FocusEventArgs>? Focused;
    public event EventHandler<FocusEventArgs>? Unfocused;

    #endregion

    public DXEntry()
    {
        InitializeComponent();
    }

    #region Properties

    public string? Value
    {
        set
        {
            if (value == null)
            {
                Text = null;
                return;
            }

            Text = value;
        }
    }

    public int MarginBottom
    {
        set {
            	// Thickness is rebuilt with only the bottom replaced. For example, a margin of
            	// (4,8,4,0) with value 12 becomes (4,8,4,12).
            	var margin = (Margin);
            	Margin = new Thickness(margin.Left, margin.Top, margin.Right, value);
            }
    }
    public ICommand ShowKeyboardCommand
    {
        set
        {
            // The command value is only tested for null. A non-null value attaches Handle_Focused
            // to the field and null detaches it.
            if (value is null) TextField.Focused -= Handle_Focused;
            else TextField.Focused += Handle_Focused;
        }
    }
    public ICommand HideKeyboardCommand
    {
        set
        {
            if (value is null) TextField.Unfocused -= Handle_Unfocused;
            else TextField.Unfocused += Handle_Unfocused;
        }
    }

    #endregion

    #region Methods

    static void MarginBottomChanged(
        BindableObject bindable,
        object oldvalue,
        object newvalue)
    {
    }

    protected override void ValueChanged(object? oldvalue, object? newValue)
    {
        // In Label style the title counts as selected only while Text is non-null and non-empty.
        // Otherwise Text is copied into the inner field.
        if (InputStyles == InputStyleTypes.Label)
            SelectedLabelTitle(Text is not null and not "");
        else
            TextField.Text = Text;

        // IsValid becomes the negation of IsOneOf over None, Focus and OnChange for the current
        // ValidationType.
        if (ValidationType is not ValidationType.None)
            IsValid = !ValidationType.IsOneOf(ValidationType.None, ValidationType.Focus, ValidationType.OnChange);
    }
    /// <summary>
    /// Public to set but readable only inside the control. The focus handlers, SetFocus and
    /// IsEntryEnabled keep it current, and it gates SetFocus in Handle_Tapped.
    /// </summary>
    public bool IsFocused { set; private get; }

    public bool IsEntryEnabled
    {
        // Runs on the dispatcher, so the flag and the keyboard change happen together on the UI
        // thread whichever thread sets the property.
        set => Dispatcher.Dispatch(() =>
        {
            IsFocused = value;
            if (value)
                ShowKeyboard();
            else
                HideKeyboard();
        });
    }

    protected override void SetFocus()
    {
        // The validation result is passed to FocusCommand whether or not it passed, but the field
        // is focused only when it passed.
        var isValidated = ValidateInput();

        if (_focusCommand is not null)
        {
            var args = new CommandValidationResultEventArgs(isValidated);
            if (_focusCommand.CanExecute(args))
                _focusCommand.Execute(args);
        }

        if (isValidated)
        {
            TextField.Focus();
            IsFocused = true;
        }
    }

    public ICommand? ReturnCommand
    {
        set => _returnCommand = value;
    }

    public ICommand? FocusCommand
    {
        set => _focusCommand = value;
    }

    public ICommand? UnFocusCommand
    {
        set => _unFocusCommand = value;
    }

    public object? ReturnCommandParameter
    {
        set => _returnCommandParameter = value;
    }

    public ReturnType ReturnType
    {
        // The chained assignment keeps a copy in _returnType, which Handle_Unfocused checks for
        // Done.
        set => TextField.ReturnType = _returnType = value;
    }

    public bool DoneButtonEnabled
    {
        set => _doneButtonEnabled = value;
    }

    public Keyboard Keyboard
    {
        set => TextField.Keyboard = _keyboard = value;
    }

    public ICommand? TextChangedCommand
    {
        set => _textChangedCommand = value;
    }

    public bool IsPassword
    {
        set => TextField.IsPassword = _isPassword = value;
    }

    public bool IsRightTextAlwaysVisible
    {
        set
        {
            _isRightTextAlwaysVisible = value;
            // The right label shows when it is set to always show or while the entry is focused.
            RightLabel.IsVisible = value || IsFocused;
        }
    }

    public int MaxLength
    {
        set => _maxLength = value;
    }

    public bool IsTextPredictionEnabled
    {
        set => _isTextPredictionEnabled = value;
    }

    public bool EnablePaste
    {
        set => _enablePaste = value;
    }

    public ICommand? RightIconCommand
    {
        set => _rightIconCommand = value;
    }

    public bool IsFocusedOnRightIconTap
    {
        set => _isFocusedOnRightIconTap = value;
    }

    public bool IsKeyboardAlwaysActive
    {
        set => _isKeyboardAlwaysActive = value;
    }

    public string? PlaceholderText
    {
        set => TextField.Placeholder = _placeholderText = value;
    }

    public bool IgnoreWhiteSpaces
    {
        set
        {
            // Repeated sets of the same value do nothing. A real change trims the current text
            // even when the flag is being turned off, then raises the notification.
            if (value == _ignoreWhiteSpaces) return;
            _ignoreWhiteSpaces = value;
            Text = Text?.Trim();
            OnPropertyChanged("IgnoreWhiteSpaces");
        }
    }

    public Style? EntryHelperTextStyle { set => _entryHelperTextStyle = value; }

    public Style? RightTextStyle { set => _rightTextStyle = value; }

    public ICommand? RightTextCommand { set => _rightTextCommand = value; }

    public bool IsSpellCheckEnabled { set => _isSpellCheckEnabled = value; }

    #endregion

    #region Event Handler

    static void OnIgnoreWhiteSpacesChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var entry = (DXEntry)bindable;
        if (entry is null) return;
        var value = (bool)newValue;
        // Unlike the property setter, this path trims only when the new value is true.
        entry.RemoveWhiteSpaces(value);
    }

    void OnTextChanged(object sender, TextChangedEventArgs e)
    {
        if (e.OldTextValue == e.NewTextValue)
            return;
        // Over-long input is rejected by restoring the old text. For example, with MaxLength 10, a
        // paste giving 12 characters reverts the field, and TextChangedCommand never sees the
        // 12-character text.
        if (_maxLength > 0 && e.NewTextValue?.Length > _maxLength)
            TextField.Text = e.OldTextValue;
        else
        {
            // The command gets the new text before Value and Text are updated from the field.
            if (_textChangedCommand != null)
            {
                if (_textChangedCommand.CanExecute(e.NewTextValue))
                    _textChangedCommand.Execute(e.NewTextValue);
            }

            // Feeds the field's text back into Text through Value.
            Value = TextField.Text;
            if (ValidationType is not ValidationType.None)
                IsValid = !ValidationType.IsOneOf(ValidationType.None, ValidationType.Focus, ValidationType.OnChange);
        }
    }

    void Handle_Focused(object sender, FocusEventArgs e)
    {
        // Validation runs before listeners are told, and its result travels to FocusCommand.
        var isValidated = ValidateInput();

        Focused?.Invoke(this, e);

        if (_focusCommand is not null)
        {
            var args = new CommandValidationResultEventArgs(isValidated);
            if (_focusCommand.CanExecute(args))
                _focusCommand.Execute(args);
        }

        if (InputStyles == InputStyleTypes.Label)
            SelectedLabelTitle(true);

        // Asks for the keyboard only when it is not already showing.
        if (TextField is not null && TextField.IsSoftInputShowing() != true)
            ShowKeyboard();

        IsFocused = true;
        // The right label always shows while focused, whatever IsRightTextAlwaysVisible says.
        RightLabel.IsVisible = true;
    }

    void OnRightItemTapped(object sender, EventArgs e)
    {
        // When the keyboard is meant to stay active the field is not refocused. The tap action and
        // RightIconCommand, with a null parameter, run either way.
        if (!_isKeyboardAlwaysActive) TextField.Focus();
        RightTappedAction?.Invoke();
        if (_rightIconCommand is not null && _rightIconCommand.CanExecute(null))
            _rightIconCommand?.Execute(null);
    }

    void Unfocus()
    {
        // Subscribers and field handlers are removed before the field unfocuses, so this call does
        // not run Handle_Unfocused or raise Unfocused.
        Focused = null;
        Unfocused = null;

        if (TextField is null)
            return;

        TextField.Focused -= Handle_Focused;
        TextField.Unfocused -= Handle_Unfocused;
        TextField.TextChanged -= OnTextChanged;
        TextField.Completed -= OnCompleted;

        TextField.Unfocus();
    }

    void Handle_Unfocused(object sender, FocusEventArgs e)
    {
        var isValidated = ValidateInput();

        Unfocused?.Invoke(this, e);

        if (_unFocusCommand is not null)
        {
            var args = new CommandValidationResultEventArgs(isValidated);
            if (_unFocusCommand.CanExecute(args))
                _unFocusCommand.Execute(args);
        }

        // After losing focus the title stays in its selected look only if there is text.
        if (InputStyles == InputStyleTypes.Label)
            SelectedLabelTitle(Text is not null and not "");

        IsFocused = false;

        // Brings the keyboard back straight away when it must stay active.
        if (_isKeyboardAlwaysActive)
            ShowKeyboard();

        // With the Done return type the keyboard is hidden after a 200 ms delay on the dispatcher.
        if (_returnType == ReturnType.Done && TextField is not null)
            Dispatcher.DispatchDelayed(TimeSpan.FromMilliseconds(200), HideKeyboard);

        // Falls back to the always-visible setting now that focus is gone.
        RightLabel.IsVisible = _isRightTextAlwaysVisible;
    }

    void OnCompleted(object sender, EventArgs e)
    {
        // A set ReturnCommand replaces the default unfocus even when CanExecute returns false.
        if (_returnCommand is not null)
        {
            if (_returnCommand.CanExecute(_returnCommandParameter))
                _returnCommand.Execute(_returnCommandParameter);

            return;
        }

        TextField.Unfocus();
    }

    void OnFocusChangeRequested(object sender, VisualElement.FocusRequestArgs e)
    {
        // Accepts the request and passes it on to the inner field.
        e.Result = true;
        if (e.Focus)
            TextField.Focus();
        else
            TextField.Unfocus();
        System.Diagnostics.Debug.WriteLine("OnFocusChangeRequested");
    }

    #endregion

    #region Tapped / Button events

    protected override void Handle_Tapped(object sender, EventArgs e)
    {
        // The first tap in Label style moves the title to Selected, and with Focus validation it
        // validates right away.
        if (InputStyles == InputStyleTypes.Label && PlaceholderStateType != CurrentStateType.Selected)
        {
            SelectedLabelTitle(true);
            if (ValidationType == ValidationType.Focus)
                IsValid = ValidateInput();
        }

        // Already-focused entries skip SetFocus, so repeated taps do not re-run validation or
        // FocusCommand.
        if (!IsFocused)
            SetFocus();
    }

    #endregion
}

public partial class DXEntry
{
    /// <summary>
    /// Trims the text when white space is to be ignored.
    /// </summary>
    void RemoveWhiteSpaces(bool ignoreWhiteSpaces)
    {
        if (ignoreWhiteSpaces)
            Text = Text?.Trim();
    }

    /// <summary>
    /// Hides the keyboard.
    /// </summary>
    void HideKeyboard()
    {
        // Requests hiding only when the soft input is showing; the returned task is not awaited.
        if (TextField.IsSoftInputShowing())
            TextField.HideSoftInputAsync(CancellationToken.None);
    }

    /// <summary>
    /// Shows the keyboard.
    /// </summary>
    void ShowKeyboard()
    {
        // Requests showing only when the soft input is hidden; the task is not awaited.
        if (!TextField.IsSoftInputShowing())
            TextField.ShowSoftInputAsync(CancellationToken.None);
    }
}
