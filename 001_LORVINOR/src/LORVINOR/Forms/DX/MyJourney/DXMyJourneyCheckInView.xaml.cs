/*
 * Code-behind for a content view that only loads its XAML layout.
 */
namespace LORVINOR.Forms.DX.MyJourney;

public partial class DXMyJourneyCheckInView : ContentView
{
    public DXMyJourneyCheckInView()
    {
        InitializeComponent();
    }
}
