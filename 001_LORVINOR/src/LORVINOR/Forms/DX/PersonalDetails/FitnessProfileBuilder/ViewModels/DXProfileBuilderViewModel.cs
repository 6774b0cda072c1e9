using LORVINOR.Core;
using LORVINOR.Forms.DX.PersonalDetails.FitnessProfile;
using LORVINOR.Forms.DX.PersonalDetails.FitnessProfile.ViewModels;
using LORVINOR.Forms.DX.PersonalDetails.FitnessProfileBuilder.Views;
using LORVINOR.Forms.DX.Workouts;

namespace LORVINOR.Forms.DX.PersonalDetails.FitnessProfileBuilder.ViewModels;

/// <summary>
/// The profile builder: the goal picked on the select goal page; completing the profile keeps it at
/// the backend and shows the member the workouts picked for them.
/// </summary>
public class DXProfileBuilderViewModel : DXFitnessProfileBuilderViewModelBase, IQueryAttributable
{
    SelectGoalPageState _state;

    protected override ProfileBuilderStep ProfileBuilderStep => ProfileBuilderStep.SelectGoal;

    public override bool IsSaveButtonVisible => Goal is not null;

    public string Goal => _state?.Goal;

    public void ApplyQueryAttributes(IDictionary<string, object> query) =>
        _state = query.TryGetValue(NavigationParameter.FitnessProfileBuilderState, out var state) ? state as SelectGoalPageState : null;

    /// <summary>
    /// Back from the select goal page, the builder shows the goal picked there.
    /// </summary>
    public override void PageAppearing()
    {
        base.PageAppearing();
        OnPropertyChanged(nameof(Goal));
        OnPropertyChanged(nameof(IsSaveButtonVisible));
    }

    protected override Task<bool> ResetHandler()
    {
        if (_state is not null)
            _state.Goal = null;
        return Task.FromResult(true);
    }

    protected override async Task<bool> SaveHandler()
    {
        if (Goal is null || !await ServiceLocator.GetService<IWorkoutsService>().SaveFitnessGoal(Goal))
            return false;
        await MainThread.InvokeOnMainThreadAsync(async () =>
        {
            await Shell.Current.Navigation.PopToRootAsync();
            await Shell.Current.Navigation.PushModalAsync(new DXWorkoutsForYouPage());
        });
        return true;
    }
}
