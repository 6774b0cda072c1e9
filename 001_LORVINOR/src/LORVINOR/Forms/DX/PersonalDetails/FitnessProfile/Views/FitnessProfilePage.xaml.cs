/*
 * Fitness profile page that gets a new DXFitnessProfileViewModel as its binding context each time
 * it is built.
 */
using LORVINOR.Forms.DX.PersonalDetails.FitnessProfile.ViewModels;

namespace LORVINOR.Forms.DX.PersonalDetails.FitnessProfile.Views;

public partial class FitnessProfilePage
{
    public FitnessProfilePage()
    {
        InitializeComponent();
        BindingContext = new DXFitnessProfileViewModel();
    }
}
