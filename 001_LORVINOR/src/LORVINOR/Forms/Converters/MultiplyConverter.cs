using Microsoft.Maui.Controls;


using Color = Microsoft.Maui.Graphics.Color;

namespace LORVINOR.Forms.Converters
{
    /// <summary>
    /// Value converter that works with Maui Graphics colours.
    /// </summary>
    public class MultiplyConverter : IValueConverter
    {
    }
}
