/*
 * Keeps an editable activity form's focus state in step with its ActivityViewModel. The focus
 * handlers clear the view model's date and time focus flags and reset either the intensity warning
 * or the duration warning. If the calories entry loses focus while holding text that is not an
 * integer, the value is reset to "0" and recalculated. A binding-context change wires the time
 * picker and the return-command parameters, and OnClear undoes those links.
 */
using System.Windows.Input;
using BradeNor.Extensions;
using BradeNor.DX.Activity.ViewModels;
using BradeNor.Extensions.Behaviors;
using LORVINOR.Forms;
using BradeNor.CustomControls;

namespace BradeNor.DX.Activity.Views;

public partial class ActivityEditableView : Grid {
    public ActivityEditableView() {
        InitializeComponent();

        // Wraps FocusControl so that a bound command can focus the view passed as its parameter; a
        // null parameter does nothing.
        FocusCommand = new Command<View?>(FocusControl);
    }

    public ICommand FocusCommand { get; private set; }

    private void FocusControl(View? view) {
        view?.Focus();
    }

    /// <summary>
    /// Uses the sender's binding context rather than the view's, so a sender that is not an Entry,
    /// or that has no ActivityViewModel context, is ignored.
    /// </summary>
    private void Entry_Focused(object sender, FocusEventArgs e) {
        var entry = sender as Entry;
        if (entry?.BindingContext is not ActivityViewModel context) {
            return;
        }

        context.IsStartDateFocused = false;
        context.IsTimeFocused = false;
        context.IntensityState = EntryState.Default;
        context.ShowIntensityWarning = false;
    }

    private void NotesEntryFocused(object sender, FocusEventArgs e) {
        if (BindingContext is not ActivityViewModel context) {
            return;
        }

        context.IsStartDateFocused = false;
        context.IsTimeFocused = false;
        context.IntensityState = EntryState.Default;
        context.ShowIntensityWarning = false;
    }

    /// <summary>
    /// Unlike the other handlers, this one resets the duration warning instead of the intensity
    /// warning.
    /// </summary>
    private void CaloriesEntry_Focused(object sender, FocusEventArgs e) {
        if (BindingContext is not ActivityViewModel context) {
            return;
        }

        context.IsStartDateFocused = false;
        context.IsTimeFocused = false;
        context.DurationState = EntryState.Default;
        context.ShowDurationWarning = false;
    }

    private void CaloriesEntry_OnUnfocused(object sender, FocusEventArgs e) {
        if (BindingContext is not ActivityViewModel context || sender is not NumericEntryExtended entry) {
            return;
        }

        // Text such as "", "abc" or "3000000000" (beyond int range) fails to parse and becomes
        // "0"; valid text such as "250" is left alone and UpdateCalories is not called.
        if (!int.TryParse(entry.Text, out int calories)) {
            context.CaloriesValue = "0";
            context.UpdateCalories();
        }
    }

    private void DurationEntry_OnUnfocused(object sender, FocusEventArgs e) {
        if (BindingContext is not ActivityViewModel context) {
            return;
        }

        context.IsStartDateFocused = false;
        context.IsTimeFocused = false;
        context.IntensityState = EntryState.Default;
        context.ShowIntensityWarning = false;
    }

    protected override void OnBindingContextChanged() {
        base.OnBindingContextChanged();

        // A null context clears the time picker's associated control and skips the rest; otherwise
        // the time picker is tied to the calories entry and both return-command parameters are
        // set.
        if (BindingContext is null) {
            TimePickerBehavior.SetAssociatedControl(TimePicker, null!);
            return;
        }

        TimePickerBehavior.SetAssociatedControl(TimePicker, CaloriesEntry);
        SetDurationEntryReturnCommandParameter();
        SetIntensityEntryReturnCommandParameter();
    }

    private void SetDurationEntryReturnCommandParameter() {
        DurationEntry.ReturnCommandParameter = DatePicker;
    }

    private void SetIntensityEntryReturnCommandParameter() {
        IntensityPicker.ReturnCommandParameter = CaloriesEntry;
    }

    protected override void OnClear() {
        // Restores calories input, clears both return-command parameters and detaches every focus
        // handler.
        CaloriesEntry.InputTransparent = false;

        DurationEntry.ClearValue(Entry.ReturnCommandParameterProperty);
        IntensityPicker.ClearValue(Entry.ReturnCommandParameterProperty);

        DatePicker.Focused -= Entry_Focused;
        NotesEntry.Focused -= NotesEntryFocused;

        TimePicker.Focused -= Entry_Focused;
        CaloriesEntry.Focused -= CaloriesEntry_Focused;
        CaloriesEntry.Unfocused -= CaloriesEntry_OnUnfocused;
        DurationEntry.Unfocused -= DurationEntry_OnUnfocused;
    }
}
