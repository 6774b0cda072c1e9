using LORVINOR.Forms.DX.Components.Labels;
using LORVINOR.Forms.DX.Components.Layouts;
using LORVINOR.Forms.DX.Helpers;
using LORVINOR.Forms.DX.MyJourney;
using LORVINOR.Forms.DX.Utils.Mvvm;

namespace BradeNor.DX.MyJourney.ActivityDashboard;

public partial class MyJourneyFilledTrackerView : VerticalStackLayout
{
	/// <summary>
	/// Loads the filled tracker layout from its XAML.
	/// </summary>
	public MyJourneyFilledTrackerView()
    {
        InitializeComponent();
    }
}
