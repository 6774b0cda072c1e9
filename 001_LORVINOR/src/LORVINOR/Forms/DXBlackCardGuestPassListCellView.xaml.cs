/*
 * Closes a guest-pass list cell whenever it reappears, and closes an open cell when it is tapped.
 * It tracks an analytics event when a swipe leaves the cell open, unless a tap closed the cell
 * earlier.
 */
using MPowerKit.VirtualizeListView;
using LORVINOR.Core;
using LORVINOR.Models;
using BradeNor;

namespace LORVINOR.Forms;

public partial class DXBlackCardGuestPassListCellView : VirtualizeListViewCell
{
    /// <summary>
    /// Mirrors the swipe view's open state so that a tap knows whether there is anything to close.
    /// </summary>
    private bool _isOpen;
    /// <summary>
    /// Set when a tap closes an open cell. The next swipe that ends open clears it instead of
    /// sending the swipe event.
    /// </summary>
    private bool _isCellTapped;

    public DXBlackCardGuestPassListCellView()
    {
        InitializeComponent();

        swipeView.SwipeEnded += SwipeView_OnSwipeEnded;
    }

    /// <summary>
    /// Cells are reused by the virtualizing list, so each reappearance resets the state and closes
    /// the swipe view without waiting.
    /// </summary>
    protected override void OnAppearing()
    {
        _isOpen = false;
        swipeView.Close(true);
    }

    private void SwipeView_OnSwipeEnded(object sender, SwipeEndedEventArgs e)
    {
        _isOpen = e.IsOpen;

        if (e.IsOpen)
        {
            // Only a swipe that ends open, with no earlier tap-close pending, counts as a
            // swipe-button tap.
            if (!_isCellTapped)
            {
                PFAnalytics.TrackEvent(ApptentiveEvent.member_guest_pass_swipe_button_tapped.ToString());
            }

            _isCellTapped = false;
        }
    }

    private void TapGestureRecognizer_OnTapped(object sender, TappedEventArgs e)
    {
        if (_isOpen)
        {
            _isCellTapped = true;
            swipeView.Close();
            _isOpen = false;
        }
    }
}
