using System.Windows.Input;

namespace LORVINOR.Forms.DX.Membership;

public partial class MembershipPlansView
{
    /// <summary>
    /// Runs when a tab is chosen, to scroll to its plan.
    /// </summary>
    public ICommand ClickedCommand { get; set; }

    /// <summary>
    /// Runs when a jump to a plan is done.
    /// </summary>
    public ICommand CompleteCommand { get; set; }

    public ICommand CommandScrollTop { get; set; }

    /// <summary>
    /// Runs when the first plan the list shows changes.
    /// </summary>
    public ICommand FirstItemChangedCommand { get; set; }

    /// <summary>
    /// The plan under the tabs as the member scrolls.
    /// </summary>
    public string CurrentResidentOrScroll { get; private set; }

    double CurrentTabHeight => TabsView.Height;

    /// <summary>
    /// The tab of the plan: its place among the offers (none for another item).
    /// </summary>
    int GetSelectedIndex(object item) => item is ClubInfo.ViewModels.DXMembershipPlanViewModel plan ? _offers?.IndexOf(plan) ?? -1 : -1;
}
