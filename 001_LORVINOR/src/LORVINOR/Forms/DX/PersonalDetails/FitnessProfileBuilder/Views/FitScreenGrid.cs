namespace LORVINOR.Forms.DX.PersonalDetails.FitnessProfileBuilder.Views;

/// <summary>
/// A grid that, when asked to, fills the screen's height so its content fits in it.
/// </summary>
public class FitScreenGrid : Grid
{
    public bool AdjustContentToFitScreen
    {
        set => VerticalOptions = value ? LayoutOptions.Fill : LayoutOptions.Start;
    }
}
