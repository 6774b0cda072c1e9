namespace BradeNor.BillingInfo.Views;

/// <summary>
/// A picker of the months its items name.
/// </summary>
public class MonthPicker : Picker
{
    public string SelectedMonth { set => SelectedItem = value; }
}
