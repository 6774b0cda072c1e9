namespace LORVINOR.Forms.DX.ViewModels;

/// <summary>
/// The fitness profile edit page's view model before the page picks the one of its screen.
/// </summary>
public class DXFitnessProfileGeneralViewModel : ViewModelBase
{
}
