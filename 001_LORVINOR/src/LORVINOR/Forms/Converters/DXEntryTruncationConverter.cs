using Microsoft.Maui.Controls;

namespace LORVINOR.Forms.Converters
{
    /// <summary>
    /// Value converter for entry text display.
    /// </summary>
    public class DXEntryTruncationConverter : IValueConverter
    {
    }
}
