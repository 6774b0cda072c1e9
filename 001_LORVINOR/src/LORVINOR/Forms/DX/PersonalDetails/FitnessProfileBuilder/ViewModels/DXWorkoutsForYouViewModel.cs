/*
 * Backs the workouts-for-you modal, which has two exits: exploring workouts switches to the
 * library page, and not now only closes the modal.
 */
using System.Windows.Input;
using LORVINOR.Core;

namespace LORVINOR.Forms.DX.PersonalDetails.FitnessProfileBuilder.ViewModels;

public class DXWorkoutsForYouViewModel : ViewModelBase
{
    readonly INavigationService _navigationService;
    private readonly string _userName;

    public ICommand ExploreWorkoutsCommand { get; }
    public ICommand NotNowCommand { get; }
    public string UserName { get; }

    public DXWorkoutsForYouViewModel()
    {
        _navigationService = ServiceLocator.GetService<INavigationService>();
        ExploreWorkoutsCommand = new DelegateCommand(async () => await ExploreWorkoutsHandlerAsync());
        NotNowCommand = new DelegateCommand(async () => await NotNowHandlerAsync());
    }

    private async Task ExploreWorkoutsHandlerAsync()
    {
        // The leading /// makes this an absolute Shell route, so the library page replaces the
        // current navigation stack instead of being pushed onto it.
        await Shell.Current.GoToAsync($"///{NavigationPage.LibraryPage.GetPageIdentifier()}");
    }

    private async Task NotNowHandlerAsync()
    {
        await _navigationService.PopModalAsync();
    }
}
