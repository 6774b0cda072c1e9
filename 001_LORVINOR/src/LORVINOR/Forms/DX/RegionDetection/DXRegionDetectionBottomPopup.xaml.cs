/*
 * Bottom popup that binds a region-detection view model and closes itself on both save and
 * dismiss. Saving passes the country to the caller's callback before closing, while dismissing
 * closes without calling it. When more than three countries overflow the scroll view, the list
 * moves to the grid's second row and the popup grows.
 */
using CommunityToolkit.Maui.Views;

using LORVINOR.Core;
using LORVINOR.Forms.DX.CustomControls;

namespace LORVINOR.Forms.DX.RegionDetection;

public partial class DXRegionDetectionBottomPopup : BottomPopupBase
{
	/// <summary>
	/// The callback gets the country the member saved; the popup closes after it.
	/// </summary>
	public DXRegionDetectionBottomPopup(Action<SupportedCountry> closeCallback)
    {
        InitializeComponent();
        BindingContext = new DXRegionDetectionBottomPopupViewModel(country =>
        {
            // The null-conditional call allows a null callback, and the popup still closes.
            closeCallback?.Invoke(country);
            Close();
        }, () => Close());
    }

    private void RegionStackLayoutOnSizeChanged(object sender, EventArgs e)
    {
        if (sender is StackLayout stackLayout && stackLayout.BindingContext is DXRegionDetectionBottomPopupViewModel viewModel)
        {
            if (viewModel.SupportedCountries is { Count: > 3 }
                && stackLayout.Height > RegionDetectionScrollView.HeightRequest)
            {
                Grid.SetRow(stackLayout, 1);
                // For example, a minimum height of 300 gives a requested height of 512.
                MainPopupView.HeightRequest = MainPopupView.MinimumHeightRequest + 212;
            }
        }
    }
}
