/*
 * Code-behind for a VerticalStackLayout tracker view whose constructor only loads its XAML layout.
 */
using LORVINOR.Forms.DX.MyJourney;

namespace BradeNor.DX.MyJourney.ActivityDashboard;

public partial class MyJourneyFilledTrackerView : VerticalStackLayout
{
	public MyJourneyFilledTrackerView()
    {
        InitializeComponent();
    }
}
