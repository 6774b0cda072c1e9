/*
 * Picker control built on DXBaseEntryControl that routes Value, SelectedItem, SelectedIndex and
 * ItemsSource into an inner Picker. SelectedItem goes through Value, which selects only items
 * already in Picker.Items. A tap calls SetFocus, which validates, runs FocusCommand with the
 * result and opens the picker only when validation passed.
 */
using System.Windows.Input;
using Microsoft.Maui.Controls;

namespace LORVINOR.Forms;

public partial class DXPicker : DXBaseEntryControl
{
    public DXPicker()
    {
        InitializeComponent();
    }

    public object? Value
    {
        set
        {
            // Null and the empty string both clear the selection.
            if (value is null or "")
            {
                Picker.SelectedItem = null;
                return;
            }

            // A value not found in Items leaves the current selection unchanged.
            if (Picker.Items is null || !Picker.Items.Contains(value))
                return;

            Picker.SelectedItem = value;
        }
    }
    protected override void ValueChanged(object? oldValue, object? newValue)
    {
        // Only a first value, where the old value is null, and a non-empty string updates the
        // title and validity. Later changes are ignored here.
        if (oldValue is not null) return;
        var values = newValue as string;
        if (values is null || values is "") return;
        SelectedLabelTitle(true);
        if (ValidationType is not ValidationType.None)
            IsValid = !ValidationType.IsOneOf(ValidationType.None, ValidationType.OnChange) || ValidateInput();
    }
    public object? SelectedItem
    {
        set
        {
            if (value is null or "")
            {
                Value = null;
                return;
            }

            Value = value;
        }
    }

    public int SelectedIndex
    {
        set => Picker.SelectedIndex = value;
    }

    public string? PlaceholderText
    {
        // A null placeholder keeps the current picker title.
        set => Picker.Title = value ?? Picker.Title;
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

        if (isValidated)
            Picker.Focus();
    }

    public System.Collections.IEnumerable? ItemsSource
    {
        // A plain enumerable is copied into a List, since the picker's ItemsSource takes an IList.
        // Null stays null.
        set => Picker.ItemsSource = value as System.Collections.IList ?? value?.Cast<object>().ToList();
    }

    public ICommand? ReturnCommand
    {
        set => _returnCommand = value;
    }

    public object? ReturnCommandParameter
    {
        set => _returnCommandParameter = value;
    }

    public ReturnType ReturnType
    {
        set => _returnType = value;
    }

    public void PickerUnfocus()
    {
        // Null-guarded so it can be called before the inner picker exists.
        if (Picker is not null)
        {
            Picker.Unfocus();
        }
    }

    #region Tapped / Button events

    protected override void Handle_Tapped(object sender, EventArgs e)
    {
        SetFocus();
    }
    #endregion

    void Handle_Unfocused(object sender, FocusEventArgs e)
    {
        var isValidated = ValidateInput();

    }
}
