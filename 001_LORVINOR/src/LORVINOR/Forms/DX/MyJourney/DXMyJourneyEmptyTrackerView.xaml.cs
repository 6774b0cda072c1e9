/*
 * Code-behind for a bordered view that only loads its XAML layout.
 */
using BradeNor.CustomControls;

namespace LORVINOR.Forms.DX.MyJourney;

public partial class DXMyJourneyEmptyTrackerView : ExtendedBorder
{
    public DXMyJourneyEmptyTrackerView()
    {
        InitializeComponent();
    }
}
