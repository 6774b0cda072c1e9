/*
 * Layout whose constructor only loads its markup, with no other code.
 */
namespace BradeNor.Workouts.Activity;
public partial class ActivityListNoSearchResultsView : VerticalStackLayout
{
    public ActivityListNoSearchResultsView()
    {
        InitializeComponent();
    }
}
