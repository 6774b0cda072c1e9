namespace LORVINOR.Forms;

public partial class DXViewBillingInfoViewModel
{
    string _preview;

    /// <summary>
    /// A billing detail the member asked to see; setting it opens the detail.
    /// </summary>
    public string Preview
    {
        get => _preview;
        set => SetProperty(ref _preview, value);
    }
}
