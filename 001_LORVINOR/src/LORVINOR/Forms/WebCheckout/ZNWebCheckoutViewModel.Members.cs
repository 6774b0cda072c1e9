namespace LORVINOR.Forms.WebCheckout
{
    public partial class ZNWebCheckoutViewModel
    {
        /// <summary>
        /// The member site's page where a join or an upgrade starts the payment.
        /// </summary>
        private const string PaymentInitiationPageLink = "join";

        private string _url;

        /// <summary>
        /// Whether the link being opened is one of the app's own pages rather than the member site's.
        /// </summary>
        public bool IsOpeningNativeLink { get; set; }

        /// <summary>
        /// The member site's page the checkout shows.
        /// </summary>
        public CmsPage SelectedCmsPage { get; set; } = new();

        /// <summary>
        /// The address the checkout's web view shows.
        /// </summary>
        public string Url
        {
            get => _url;
            private set => SetProperty(ref _url, value);
        }

        private void OpenUrl(string url) => Url = url;
    }

    /// <summary>
    /// A page of the member site, by its title.
    /// </summary>
    public class CmsPage
    {
        public string PageTitle { get; set; }
    }

    /// <summary>
    /// The titles of the member site's pages a tile of the app opens.
    /// </summary>
    public static class NavigationTiles
    {
        public const string BecomeAMember = nameof(BecomeAMember);
        public const string UpgradeMe = nameof(UpgradeMe);
    }
}
