/*
 * Connection error view subclass that only loads its own markup.
 */
using LORVINOR.Forms.CustomControls;

namespace BradeNor.Workouts.Activity;

public partial class ActivityListErrorView : ConnectionErrorView
{
    public ActivityListErrorView()
    {
        InitializeComponent();
    }
}
