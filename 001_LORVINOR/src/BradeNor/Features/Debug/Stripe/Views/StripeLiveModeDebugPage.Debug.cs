/*
 * Builds the page's controls from its markup, and does nothing else on construction.
 */
namespace BradeNor.Features.Debug.Stripe.Views
{
    public partial class StripeLiveModeDebugPage
    {
        public StripeLiveModeDebugPage()
        {
            InitializeComponent();
        }
    }
}
