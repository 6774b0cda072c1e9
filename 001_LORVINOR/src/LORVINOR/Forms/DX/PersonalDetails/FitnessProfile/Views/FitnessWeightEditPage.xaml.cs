/*
 * Weight edit page that loads its XAML and binds to a new DXWeightViewModel created for each page
 * instance.
 */
using LORVINOR.Models;
using LORVINOR.Forms.DX.PersonalDetails.FitnessProfile.ViewModels;

namespace LORVINOR.Forms.DX.PersonalDetails.FitnessProfile.Views;

public partial class FitnessWeightEditPage
{
    public FitnessWeightEditPage()
    {
        InitializeComponent();
        BindingContext = new DXWeightViewModel();
    }
}
