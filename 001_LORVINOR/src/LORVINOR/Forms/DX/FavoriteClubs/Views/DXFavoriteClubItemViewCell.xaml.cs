/*
 * When the bound item changes, the cell fills in the item's address-label tags and crowd level
 * from its own fields. OnBindingContextChanged posts InitializeViewInternal to the main thread.
 * That method hides the layout when there is no item; otherwise it waits briefly and calls the
 * static Update helpers. Each helper posts its own main-thread work, so a tag change lands after
 * the init pass that requested it. The tags are added and removed through the item's
 * AddressLabelVM, so the cell keeps no tag state of its own.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using LORVINOR.Core;
using LORVINOR.Forms.DX.ViewModels;
using LORVINOR.Forms.DX.Views.App.Components;

namespace LORVINOR.Forms.DX.FavoriteClubs.Views;

public partial class DXFavoriteClubItemViewCell : ExtendedViewCell
{
    /// <summary>
    /// Milliseconds InitializeViewInternal waits after showing the layout and before pushing tags
    /// into the item.
    /// </summary>
    private const int AnimationProgressDelay = 10;

    DXFavoriteClubItemViewModel _viewModel;
    ICommand _tapCommand;
    object _tapCommandParam;

    public DXFavoriteClubItemViewCell()
    {
        InitializeComponent();
    }

    protected override void OnAppearing()
    {
        // The icon is reassigned only when an item is bound and the current file differs from the
        // expected one, so repeated appearances don't replace an identical source.
        if (_viewModel != null && dotsIcon != null && (dotsIcon.Source as FileImageSource)?.File != IconPath.DXMoreIcon)
        {
            dotsIcon.Source = IconPath.DXMoreIcon;
        }
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        MainThread.BeginInvokeOnMainThread(InitializeViewInternal);
    }

    async void InitializeViewInternal()
    {
        _viewModel = (DXFavoriteClubItemViewModel)BindingContext;

        if (_viewModel == null)
        {
            cellLayout.IsVisible = false;
        }
        else
        {
            cellLayout.IsVisible = true;
            // Kept in a local so that, if the binding context changes during the delay, these
            // updates still go to the item read before the await rather than to whatever
            // _viewModel has become.
            var viewModel = _viewModel;
            await Task.Delay(AnimationProgressDelay);
            // A missing status becomes null here and takes the null case in UpdateStatus, which
            // clears both the open and closed tags.
            UpdateStatus(viewModel, viewModel.Status?.ToString());
            UpdateDefaultClub(viewModel, viewModel.Default);
            UpdateHomeClub(viewModel, viewModel.IsHomeClub);
            UpdateOccupancy(viewModel, viewModel.Occupancy);
            // Digital is a nullable bool, so null and false both remove the digital tag.
            UpdateDigital(viewModel, viewModel.Digital == true);
        }
    }
    static void UpdateDigital(DXFavoriteClubItemViewModel a, bool b) => MainThread.BeginInvokeOnMainThread(() =>
    {
        var tag = AddressLabel.Components.IsDigital;

        // The digital tag is shown only outside edit mode; in edit mode it is removed even for a
        // digital club.
        if (b && a.IsEditMode is false)
        {
            a.AddressLabelVM.AddTag(tag);
        }
        else
        {
            a.AddressLabelVM.RemoveTag(tag);
        }
    });

    static void UpdateOccupancy(DXFavoriteClubItemViewModel a, int? b) => MainThread.BeginInvokeOnMainThread(() => a.CrowdHistoryLevel = b);

    static void UpdateHomeClub(DXFavoriteClubItemViewModel a, bool b) => MainThread.BeginInvokeOnMainThread(() =>
    {
        var tag = AddressLabel.Components.IsHome;

        if (b)
        {
            a.AddressLabelVM.AddTag(tag);
        }
        else
        {
            a.AddressLabelVM.RemoveTag(tag);
        }
    });

    static void UpdateDefaultClub(DXFavoriteClubItemViewModel a, bool b) => MainThread.BeginInvokeOnMainThread(() =>
    {
        var tag = AddressLabel.Components.IsDefault;

        if (b)
        {
            a.AddressLabelVM.AddTag(tag);
        }
        else
        {
            a.AddressLabelVM.RemoveTag(tag);
        }
    });

    static void UpdateStatus(DXFavoriteClubItemViewModel a, string b) => MainThread.BeginInvokeOnMainThread(() =>
    {
        var tag = AddressLabel.Components.IsOpen;
        var closedTag = AddressLabel.Components.IsClosed;
        // Open and Closed swap the two tags, so only one is ever left set. PreOpen and null clear
        // both tags. Any other string matches no case and leaves the tags as they were.
        switch (b)
        {
            case PFConstant.ClubStatus.Open:
                a.AddressLabelVM.RemoveTag(closedTag);
                a.AddressLabelVM.AddTag(tag);
                break;
            case PFConstant.ClubStatus.Closed:
                a.AddressLabelVM.RemoveTag(tag);
                a.AddressLabelVM.AddTag(closedTag);
                break;
            case PFConstant.ClubStatus.PreOpen:
            case null:
                a.AddressLabelVM.RemoveTag(tag);
                a.AddressLabelVM.RemoveTag(closedTag);
                break;
        }
    });
}
