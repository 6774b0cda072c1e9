namespace LORVINOR.Forms
{
    /// <summary>
    /// The views its markup names; its own InitializeComponent loads no markup.
    /// </summary>
    public partial class DXButton
    {
        private Label PFButtonView;
    }
}
