/*
 * Formats the picked date with the current DateFormat, which defaults to day/month/year.
 */
namespace LORVINOR.Forms;

/// <summary>
/// Date-picker field that stores the chosen date as text in Value.
/// </summary>
public class DXDatePickerEntryWithErrorViewModel : DXEntryWithErrorViewModel<string>
{
    private DateTime? date;
    private DateTime minDate = DateTime.MinValue;
    private DateTime maxDate = DateTime.MaxValue;
    private string dateFormat = "dd/MM/yyyy";

    public DateTime InitialDate
    {
        set => this.date = value;
    }

    public DateTime MinDate { set => minDate = value; }
    public DateTime MaxDate { set => maxDate = value; }

    public DateTime? Date
    {
        // The format is read when the date is set, so DateFormat must be assigned first to take
        // effect. A null date sets Value to null.
        set => Value = value?.ToString(dateFormat);
    }

    public string DateFormat { set => dateFormat = value; }
}
