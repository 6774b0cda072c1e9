using Microsoft.Maui.Controls;

namespace LORVINOR.Forms.DX.ActivityHistory.Converters
{
    /// <summary>
    /// Maps an activity type to the color of the source label.
    /// </summary>
    public partial class ActivityTypeToSourceColorConverter : IValueConverter
    {
    }
}
