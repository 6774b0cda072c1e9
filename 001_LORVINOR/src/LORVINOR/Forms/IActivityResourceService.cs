/*
 * Resolves activity icons as MAUI ImageSource objects, either by sport name or by media plus an
 * activity name.
 */
using LORVINOR.Models;

namespace LORVINOR.Forms;

public interface IActivityResourceService
{
    Microsoft.Maui.Controls.ImageSource GetActivityIcon(string sportName);
    Microsoft.Maui.Controls.ImageSource GetActivityIcon(ActivityMedia media, string activityName);
}
