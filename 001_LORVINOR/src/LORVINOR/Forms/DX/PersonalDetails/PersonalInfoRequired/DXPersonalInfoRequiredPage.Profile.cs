/*
 * Loads the page layout and binds a new personal-info-required view model to it.
 */
namespace LORVINOR.Forms.DX.PersonalDetails.PersonalInfoRequired;

public partial class DXPersonalInfoRequiredPage
{
    public DXPersonalInfoRequiredPage()
    {
        InitializeComponent();
        BindingContext = new DXPersonalInfoRequiredViewModel();
    }
}
