namespace LORVINOR.Forms;

/// <summary>
/// The member's contracts and other files.
/// </summary>
public partial class DXContractsAndFilesPage
{
    public DXContractsAndFilesPage()
    {
        InitializeComponent();
        BindingContext = ActivatorUtilities.CreateInstance<DXContractAndFilesViewModel>(MauiProgram.Services);
    }
}
