/*
 * Code-behind for a scrolling list of membership offers with a tab strip. Write-only command
 * properties forward to command fields. When a timed scroll ends, SetFirstItem makes the last
 * offer current, highlighting it and selecting its tab.
 */
using System.Windows.Input;
using LORVINOR.Forms.DX.ClubInfo.ViewModels;
using LORVINOR.Utilities;

namespace LORVINOR.Forms.DX.Membership;

public partial class MembershipPlansView
{
    SmartObservableCollection<DXMembershipPlanViewModel>? _offers;

    public ICommand ScrollToCommand { set => ClickedCommand = value; }

    public ICommand JumpToCommand { set => CompleteCommand = value; }

    public ICommand ScrollToTopCommand { set => CommandScrollTop = value; }

    public ICommand FirstItemChanged { set => FirstItemChangedCommand = value; }

    IDXMembershipPlanViewModel _firstItem = null!;

    public MembershipPlansView()
    {
        InitializeComponent();
    }

    void ScrollToTop(bool animated)
    {
        // The third argument is five header heights capped at 400: a 60-unit header gives 300.
        ScrollView.ScrollTo(0, 0, Math.Min(400, 5 * HeaderView.Height), ScrollToPosition.End, animated);
    }

    void ScrollView_OnScrolled(object sender, ScrolledEventArgs e)
    {
        // Offsetting by the tab height plus 10 picks the offer just below the tabs.
        CurrentResidentOrScroll = OffersList.GetVisibleItemByText((e.ScrollY + CurrentTabHeight + 10).ToSafe()).ToSafe();
    }

    void SetFirstItem(object item, bool silent = false)
    {
        if (item == null)
        {
            // A null item falls back to the first offer, then to the last remembered plan.
            item = (_offers?.FirstOrDefault() ?? _firstItem)!;
        }

        if (item is IDXMembershipPlanViewModel plan)
            _firstItem = plan;

        // Silent calls skip notification but still update highlight and tab.
        if (!silent)
            FirstItemChangedCommand?.Execute(item);

        OffersList.HighlightCurrentItem(item.ToSafe());
        TabsView.CurrentIndex = GetSelectedIndex(item);
    }

    void ScrollView_OnScrollToDurationFinished(object sender, bool isFinished)
    {
        SetFirstItem(_offers?.LastOrDefault()!);
    }
}
