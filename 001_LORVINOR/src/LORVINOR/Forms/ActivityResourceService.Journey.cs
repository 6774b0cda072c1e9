#nullable enable
using LORVINOR.Models;

namespace LORVINOR.Forms;

public partial class ActivityResourceService
{
    /// <summary>
    /// A sport's icon is the app's picture named after the sport ("Svg/ic_activity_indoor_cycling.svg");
    /// an activity without a name gets the no-activity icon.
    /// </summary>
    public ImageSource GetActivityIcon(string sportName) =>
        ImageSource.FromFile(string.IsNullOrWhiteSpace(sportName)
            ? "Svg/no_activity_icon.svg"
            : $"Svg/ic_activity_{string.Join('_', sportName.Trim().ToLowerInvariant().Split(' ', StringSplitOptions.RemoveEmptyEntries))}.svg");

    /// <summary>
    /// The media a sport comes with hold no picture of their own here: the icon goes by the activity's name.
    /// </summary>
    public ImageSource GetActivityIcon(ActivityMedia media, string activityName) => GetActivityIcon(activityName);
}
