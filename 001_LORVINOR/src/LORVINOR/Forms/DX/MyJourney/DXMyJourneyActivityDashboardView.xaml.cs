/*
 * A vertical stack layout whose content comes from its paired markup, with two static hooks that
 * receive a dashboard view model and a new count.
 */
using FFImageLoading.Maui;
using LORVINOR.Core;
using LORVINOR.Core.Extensions;

namespace LORVINOR.Forms.DX.MyJourney
{
    public partial class DXMyJourneyActivityDashboardView : VerticalStackLayout
    {
        public DXMyJourneyActivityDashboardView()
        {
            // Builds the child elements declared in the markup, so named elements exist only after
            // this call.
            InitializeComponent();
        }

        private static void OnCheckInCountChange(DXMyJourneyActivityDashboardViewModelBase viewModel, int newValue)
        {
        }

        private static void OnActivityCountChange(DXMyJourneyActivityDashboardViewModelBase viewModel, int newValue)
        {
        }
    }
}
