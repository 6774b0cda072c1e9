namespace BradeNor.DX.BillingInfo.ZN.Views
{
    public partial class ZNBillingInfoEditPage
    {
        /// <summary>
        /// The page's footer in its markup, which keeps clear of the home indicator.
        /// </summary>
        ContentView _footer => this.FindByName<ContentView>(nameof(_footer));
    }
}
