namespace LORVINOR.Forms.DX.PersonalDetails.Motivation;

/// <summary>
/// The page of the motivation edit.
/// </summary>
public partial class DXFitnessMotivationPage
{
    public DXFitnessMotivationPage() : base(EditProfileFitness, new DXFitnessMotivationViewModel())
    {
        InitializeComponent();
        ((DXFitnessMotivationViewModel)BindingContext).ParentPage = this;
    }

    /// <summary>
    /// A row checked picks its motivation.
    /// </summary>
    void Row_OnCheckedChanged(object sender, CheckedChangedEventArgs e)
    {
        if (e.Value && sender is RadioButton { BindingContext: DXFitnessProfileSelectionItemViewModel row })
            ((DXFitnessMotivationViewModel)BindingContext).SelectCommand.Execute(row);
    }
}
