namespace LORVINOR.Forms;

/// <summary>
/// A guest's barcode, over the guest pass it belongs to.
/// </summary>
public partial class GuestPassBarcodePage
{
    public GuestPassBarcodePage()
    {
        InitializeComponent();
    }
}
