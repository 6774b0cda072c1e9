using Serilog;

namespace LORVINOR.Forms.DX.PersonalDetails.FitnessProfile.Views;

public partial class FitnessProfileBuilderPageBase
{
    /// <summary>
    /// The screen name of the fitness profile's edit page.
    /// </summary>
    protected const string EditProfileFitness = "edit_profile_fitness";

    public FitnessProfileBuilderPageBase()
    {
    }

    /// <summary>
    /// A page shown under the screen name, bound to the view model until it picks its own.
    /// </summary>
    protected FitnessProfileBuilderPageBase(string screenName, ViewModelBase viewModel)
    {
        Log.Information("Screen {ScreenName}", screenName);
        BindingContext = viewModel;
    }
}
