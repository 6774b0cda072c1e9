/*
 * Page whose binding context is a view model built with constructor dependencies taken from the
 * app's service provider.
 */
namespace LORVINOR.Forms;

public partial class InClubJoinIndicator : ContentPageBase
{
    public InClubJoinIndicator()
    {
        InitializeComponent();
        BindingContext = ActivatorUtilities.CreateInstance<InClubJoinIndicatorViewModel>(MauiProgram.Services);
    }
}
