namespace LORVINOR.Forms.DX.PersonalDetails.FitnessProfileBuilder.Views;

/// <summary>
/// The profile builder's page: the member's answers, and completing the profile.
/// </summary>
public partial class FitnessProfileBuilderPage
{
    public FitnessProfileBuilderPage()
    {
        InitializeComponent();
    }
}
