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
    /// A plan chosen on the home is bought at a club: the member finds the club first.
    /// </summary>
    public static Task GoToSelectedMembershipPlan() => BradeNor.DependencyContainer.Resolve<IOnboardRouter>().RouteToPremiumPurchase();
}
