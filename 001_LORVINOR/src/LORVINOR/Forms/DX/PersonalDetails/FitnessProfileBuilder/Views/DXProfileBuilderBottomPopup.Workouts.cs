namespace LORVINOR.Forms.DX.PersonalDetails.FitnessProfileBuilder.Views;

public partial class DXProfileBuilderBottomPopup
{
    /// <summary>
    /// The page the popup shows over.
    /// </summary>
    ContentPageBase ParentPage { get; }

    /// <summary>
    /// The popup keeps the width of the page it shows over.
    /// </summary>
    void OnPageSizeChanged(object sender, EventArgs e) => WidthRequest = ParentPage.Width;
}
