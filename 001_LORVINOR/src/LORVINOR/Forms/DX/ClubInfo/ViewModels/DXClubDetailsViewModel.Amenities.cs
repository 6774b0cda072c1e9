/*
 * Loads the amenities of the club once its details arrive and shows them by name. Both
 * constructors leave setup to the base class and to the field initialiser, which resolves the
 * amenities service from the app's services.
 */
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Forms.DX.Upgrade.Models;
using LORVINOR.Utilities;

namespace LORVINOR.Forms.DX.ClubInfo.ViewModels
{
    public partial class DXClubDetailsViewModel
    {
        readonly IAmenitiesService _amenitiesService = LORVINOR.Core.IPFApp.Current.Services.GetRequiredService<IAmenitiesService>();

        public DXClubDetailsViewModel()
        {
        }

        public DXClubDetailsViewModel(string pfxClubId) : base(pfxClubId)
        {
        }

        protected override Task OnClubLoaded(BffExtendedClub club)
        {
            LoadAmenities();
            return Task.CompletedTask;
        }

        /// <summary>
        /// The amenities of the best plan the club sells, by name.
        /// </summary>
        async Task LoadAmenitiesAsync()
        {
            // Always asks for the Black Card set, whatever the member's plan.
            var names = await _amenitiesService.GetAmenitiesForMembershipLocalizedAsync(Club.Id, DigitalExperience.BlackCard);
            AllAmenities = names;
            // Raised explicitly so bindings to AllAmenities refresh.
            OnPropertyChanged(nameof(AllAmenities));
            // The rows carry no icon.
            Amenities = new SmartObservableCollection<BenefitModel>(names.Select(n => new BenefitModel(n, null)));
        }
    }
}
