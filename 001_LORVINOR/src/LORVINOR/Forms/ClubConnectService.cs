using BradeNor;
using BradeNor.DX;
using LORVINOR.Core;
using Serilog;

namespace LORVINOR.Forms
{
    /// <summary>
    /// Finds the clubs near the device, for the member to contact one.
    /// </summary>
    public class ClubConnectService
    {
        /// <summary>
        /// The clubs near the device's last known position, nearest first; none without a position.
        /// </summary>
        public async Task<NearbyClubs> GetNearbyClubs(IAuthService authService)
        {
            Microsoft.Maui.Devices.Sensors.Location location = null;
            try
            {
                location = await Geolocation.Default.GetLastKnownLocationAsync();
            }
            catch (Exception ex)
            {
                Log.Warning(ex, "No position to find nearby clubs");
            }
            if (location is null)
                return new NearbyClubs([]);
            var response = await DependencyContainer.Resolve<IPFX>().ClubsService.FindClubs(null, location.Latitude, location.Longitude);
            return new NearbyClubs(response?.Response?.Clubs.Select(c => new Club { Id = c.Id, Name = c.Name }).ToList() ?? []);
        }
    }

    /// <summary>
    /// The clubs a search found.
    /// </summary>
    public class NearbyClubs(List<Club> results)
    {
        public List<Club> Results => results;

        public bool HasResults => results.Count > 0;
    }

    /// <summary>
    /// The member's request to a club to contact them: the club's contact page, or an empty one without a club.
    /// </summary>
    public class LeadCreationViewModel
    {
        public Club Club { get; set; }
    }

    /// <summary>
    /// The nearby clubs, the member's own club first, to choose the one to contact.
    /// </summary>
    public class ContactClubSelectionPage : ContentPage
    {
        public ContactClubSelectionPage(List<Club> clubs, bool hasPrimaryClub, Club primaryClub = null)
        {
            Title = BradeNor.Resources.Strings.ContactClub;
            var list = new ListView { ItemsSource = (hasPrimaryClub && primaryClub != null ? clubs.Prepend(primaryClub) : clubs).ToList() };
            list.ItemTemplate = new DataTemplate(() =>
            {
                var name = new Label();
                name.SetBinding(Label.TextProperty, nameof(Club.Name));
                return new ViewCell { View = name };
            });
            list.ItemSelected += (_, e) => _ = DependencyContainer.Resolve<INavigationService>().PushOnCurrent(new LeadCreationViewModel { Club = (Club)e.SelectedItem });
            Content = list;
        }
    }

    public static class LeadCreationNavigation
    {
        /// <summary>
        /// Opens the contact page of the lead's club.
        /// </summary>
        public static async Task PushOnCurrent(this INavigationService navigationService, LeadCreationViewModel lead)
        {
            BffBaseClub club = lead.Club is null ? new BffBaseClub() : await DependencyContainer.Resolve<IPFX>().ClubsService.GetExtendedClubById(lead.Club.Id);
            await navigationService.PushOnCurrent(new DXClubSupportPage { BindingContext = new DXClubSupportViewModel(club, ChooserMode.ChangeClub) });
        }
    }
}
