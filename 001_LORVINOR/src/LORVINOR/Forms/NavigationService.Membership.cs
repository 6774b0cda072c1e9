using LORVINOR.Core;

namespace LORVINOR.Forms;

public partial class NavigationService
{
    /// <summary>
    /// Starts another flow from the home: the pages over it close, then the flow opens its own.
    /// </summary>
    public static async Task ChangePageFlow(Func<Task> flow)
    {
        await Shell.Current.Navigation.PopToRootAsync();
        await flow();
    }

    /// <summary>
    /// A plan chosen on the home is joined at a club: the member finds the club first, as the
    /// join flow's change of club does.
    /// </summary>
    public static Task GoToSelectedMembershipPlan() =>
        Shell.Current.Navigation.PushAsync(new BradeNor.DX.ChooseClub.Views.ChooseAClubPage(ChooserMode.FindAClub));
}
