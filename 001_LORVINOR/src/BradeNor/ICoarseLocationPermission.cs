using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel;

namespace BradeNor
{
    public interface ICoarseLocationPermission
    {
        /// <summary>
        /// Coarse location only, kept apart from precise location.
        /// </summary>
        Task<PermissionStatus> CheckStatusAsync();

        Task<PermissionStatus> RequestAsync();

        /// <summary>
        /// Whether the app should explain why it asks before asking again.
        /// </summary>
        bool ShouldShowRationale();
    }
}
