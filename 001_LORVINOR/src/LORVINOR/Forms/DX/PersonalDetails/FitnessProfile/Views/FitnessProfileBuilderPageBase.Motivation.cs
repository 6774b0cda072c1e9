namespace LORVINOR.Forms.DX.PersonalDetails.FitnessProfile.Views;

public partial class FitnessProfileBuilderPageBase
{
    /// <summary>
    /// Closes the keyboard: no field of the page keeps the focus.
    /// </summary>
    public void DismissKeyboard()
    {
        foreach (var input in this.GetVisualTreeDescendants().OfType<InputView>())
            input.Unfocus();
    }
}
