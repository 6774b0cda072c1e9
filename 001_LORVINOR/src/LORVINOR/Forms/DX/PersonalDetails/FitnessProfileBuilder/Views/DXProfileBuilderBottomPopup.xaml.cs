/*
 * A bottom popup that holds its parent page and runs OnPageSizeChanged each time that page
 * resizes.
 */
namespace LORVINOR.Forms.DX.PersonalDetails.FitnessProfileBuilder.Views;

public partial class DXProfileBuilderBottomPopup : LORVINOR.Forms.DX.CustomControls.BottomPopupBase
{
    public DXProfileBuilderBottomPopup(ContentPageBase page)
    {
        InitializeComponent();
        ParentPage = page;
        ParentPage.SizeChanged += OnPageSizeChanged;
    }
}
