using LORVINOR.Forms.DX.PersonalDetails.FitnessProfile.ViewModels;

namespace LORVINOR.Forms.DX.PersonalDetails.FitnessProfile.Views;

public partial class FitnessHeightEditPage
{
    public FitnessHeightEditPage()
    {
        InitializeComponent();
        BindingContext = new DXHeightViewModel();
    }

    /// <summary>
    /// A height typed runs the card's entry command, which keeps it for the unit shown.
    /// </summary>
    void Entry_OnTextChanged(object sender, TextChangedEventArgs e)
    {
        if (BindingContext is not DXHeightViewModel viewModel)
            return;
        viewModel.HeightStr = e.NewTextValue;
        viewModel.InfoCardEditModel.OnEntryTextChangedCommand?.Execute(null);
    }
}
