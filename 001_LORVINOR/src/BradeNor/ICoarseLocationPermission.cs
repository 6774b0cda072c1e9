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
    }
}
