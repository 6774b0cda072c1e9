namespace LORVINOR.Forms.DX.PersonalDetails.FitnessProfileBuilder.Views;

/// <summary>
/// The profile builder's goal step.
/// </summary>
public partial class SelectGoalPage
{
    public SelectGoalPage()
    {
        InitializeComponent();
    }
}
