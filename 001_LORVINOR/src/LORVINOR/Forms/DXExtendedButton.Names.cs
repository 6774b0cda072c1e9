namespace LORVINOR.Forms
{
    /// <summary>
    /// The views its markup names; its own InitializeComponent loads no markup.
    /// </summary>
    public partial class DXExtendedButton
    {
        private ActivityIndicator Loader;
        private Image Icon;
        private Label PFButtonView;
    }
}
