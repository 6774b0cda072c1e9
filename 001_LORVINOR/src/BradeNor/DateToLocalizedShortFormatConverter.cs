using Microsoft.Maui.Controls;

namespace BradeNor
{
    /// <summary>
    /// Value converter that formats a date in a short localized form.
    /// </summary>
    public class DateToLocalizedShortFormatConverter : IValueConverter
    {
    }
}
