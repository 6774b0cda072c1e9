using System.Windows.Input;
using LORVINOR.Models;

namespace LORVINOR.Forms.DX.PersonalDetails.FitnessProfileBuilder.ViewModels;

/// <summary>
/// The profile builder's goal step: the focus areas of the workouts filter; the one picked goes back
/// to the builder.
/// </summary>
public class DXSelectGoalViewModel : ViewModelBase, IQueryAttributable
{
    SelectGoalPageState _state;

    public DXSelectGoalViewModel()
    {
        SelectGoalCommand = new Command<string>(async goal =>
        {
            if (_state is not null)
                _state.Goal = goal;
            await Shell.Current.Navigation.PopAsync();
        });
    }

    public List<WorkoutFilterItemData> Goals =>
        BuyTab.Groups.FirstOrDefault(g => g.GroupType == GroupType.FocusArea)?.Items.OrderBy(i => i.Order).ToList() ?? [];

    public ICommand SelectGoalCommand { get; }

    public void ApplyQueryAttributes(IDictionary<string, object> query) =>
        _state = query.TryGetValue(NavigationParameter.FitnessProfileBuilderState, out var state) ? state as SelectGoalPageState : null;
}
