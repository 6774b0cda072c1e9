/*
 * Holds the item view models of a home dashboard section and reports it visible whenever that list
 * has any item, with a virtual tile text for subclasses.
 */
using LORVINOR.Utilities;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels;

public class DXJustForYouSectionViewModelBase : ViewModelBase
{
    private readonly SmartObservableCollection<JustForYouSectionItemViewModel> _items = new SmartObservableCollection<JustForYouSectionItemViewModel>();
    public SmartObservableCollection<JustForYouSectionItemViewModel> Items => _items;

    /// <summary>
    /// This is evaluated on each read.
    /// </summary>
    public bool IsVisible => _items.Any();

    public override string TrackingScreenName => _trackingScreenName;

    public virtual string ReferFriendTileText { get; }
}
