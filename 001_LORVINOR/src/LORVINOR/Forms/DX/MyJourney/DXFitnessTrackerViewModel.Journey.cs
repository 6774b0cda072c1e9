using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.Messaging;
using LORVINOR.Core;
using LORVINOR.Forms.DX.MyJourney.FitnessTracker;
using BradeNor;
using BradeNor.Managers;

namespace LORVINOR.Forms.DX.MyJourney;

public partial class DXFitnessTrackerViewModel
{
    /// <summary>
    /// A member's tracker: its command offers to connect the device's health data; a connected tracker
    /// refreshes when a source changes.
    /// </summary>
    public DXFitnessTrackerViewModel()
    {
        Command = new Command(async () => await OpenAppleHealthPopupAsync());
        WeakReferenceMessenger.Default.Register(this);
        IsInitialized = true;
    }

    public override Task InitViewAsync(bool autoGenerateGoal = true)
    {
        IsConnected = WearableHealthDataProvider.Instance.IsAnySourceConnected();
        return Task.CompletedTask;
    }

    /// <summary>
    /// Reads what the connected sources recorded since they were last read.
    /// </summary>
    private async Task ValidateDataFromWearables()
    {
        foreach (var source in DependencyContainer.Resolve<IEnumerable<IWearableSource>>().Where(source => source.IsEnabled))
            await source.Sync();
    }

    private async Task OpenAppleHealthPopupAsync()
    {
        var popup = new DXAppleHealthPopup(RefreshDataFromWearables, (page, animated) => Shell.Current.Navigation.PushAsync(page, animated))
        {
            BindingContext = new DXAppleHealthViewModel(RefreshDataFromWearables)
        };
        await Shell.Current.CurrentPage.ShowPopupAsync(popup);
    }
}
