using System;
using Microsoft.Maui.Controls;

namespace LORVINOR.Forms;

/// <summary>
/// Time picker: A custom control consists of a single line of tappable text and, when tapped, a time-selection screen from which the user can select a desired time.
/// </summary>
public partial class DXTimePicker : DXBaseEntryControl
{
    public DXTimePicker()
    {
        InitializeComponent();
    }

    public TimeSpan? Value
    {
        set
        {
            // Null leaves the current time in place; nothing clears the picker.
            if (value is null)
                return;

            TimePicker.Time = (TimeSpan)value;
        }
    }

    protected override void ValueChanged(object? oldvalue, object? newValue)
    {
        // Any change raises the title, including the first value set from a binding.
        SelectedLabelTitle(true);

        if (ValidationType is not ValidationType.None)
            IsValid = !ValidationType.IsOneOf(ValidationType.None, ValidationType.Focus, ValidationType.OnChange) || ValidateInput();
    }

    protected override void SetFocus()
    {
        var isValidated = ValidateInput();

        if (_focusCommand is not null)
        {
            var args = new CommandValidationResultEventArgs(isValidated);
            if (_focusCommand.CanExecute(args))
                _focusCommand.Execute(args);
        }

        // The time screen opens only when validation passes, after the focus command has seen the
        // result.
        if (isValidated)
            TimePicker.Focus();
    }

    #region Tapped / Button events

    protected override void Handle_Tapped(object sender, EventArgs e)
    {
        // Raises the title before focusing, so it is raised even if validation then blocks the
        // picker.
        if (InputStyles == InputStyleTypes.Label)
            SelectedLabelTitle(true);

        SetFocus();
    }

    #endregion
}
