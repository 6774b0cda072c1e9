/*
 * Passes AdjustContentToFitScreen through to MainGrid and hides RootPopup each time the page
 * disappears, so the popup is closed when the page shows again.
 */
using Microsoft.Maui.Controls.Shapes;

namespace LORVINOR.Forms.DX.PersonalDetails.FitnessProfileBuilder.Views;

public partial class DXPersonalizeExperiencePage : LORVINOR.Forms.ContentPageBase
{
    public DXPersonalizeExperiencePage()
    {
        InitializeComponent();
    }

    public bool AdjustContentToFitScreen { set => MainGrid.AdjustContentToFitScreen = value; }
    
    protected override void OnDisappearing()
    {
        base.OnDisappearing();

        RootPopup.IsVisible = false;
    }
}
