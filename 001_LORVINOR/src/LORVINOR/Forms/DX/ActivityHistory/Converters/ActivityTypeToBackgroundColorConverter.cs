using Microsoft.Maui.Controls;

namespace LORVINOR.Forms.DX.ActivityHistory.Converters
{
    /// <summary>
    /// Maps an activity type to a row background color.
    /// </summary>
    public partial class ActivityTypeToBackgroundColorConverter : IValueConverter
    {
    }
}
