/*
 * View model for club details, with a set-only Amenities collection that raises change
 * notification, and a wrapper that starts loading amenities without waiting for it to finish.
 */
using Microsoft.Maui.Controls;
using LORVINOR.Core;
using LORVINOR.Utilities;
using System.Threading.Tasks;
using LORVINOR.Forms.DX.Upgrade.Models;
using Task = System.Threading.Tasks.Task;

namespace LORVINOR.Forms.DX.ClubInfo.ViewModels
{
    public partial class DXClubDetailsViewModel : DXClubViewModelBase
    {
        private SmartObservableCollection<BenefitModel> _amenities;

        public SmartObservableCollection<BenefitModel> Amenities
        {
            set => SetProperty(ref _amenities, value);
        }
        
        private void LoadAmenities()
        {
            // The task is discarded, so callers return at once while loading goes on.
            _ = LoadAmenitiesAsync();
        }
    }
}
