/*
 * Loads the page's layout from its XAML and adds no behaviour.
 */
namespace LORVINOR.Forms.DX.PersonalDetails.FitnessProfileBuilder.Views;

public partial class DXWorkoutsForYouPage : LORVINOR.Forms.ContentPageBase
{
    public DXWorkoutsForYouPage()
    {
        InitializeComponent();
    }
}
