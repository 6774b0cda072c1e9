/*
 * Code-behind for a collection view whose content is defined in its markup; the constructor only
 * loads that markup.
 */
using Microsoft.Maui.Controls.Shapes;
using LORVINOR.Forms;
using LORVINOR.Forms.CustomControls;
using BradeNor.CustomControls;
using BradeNor.Utils;
using LORVINOR.Utilities;
using BradeNor.Converters;

namespace BradeNor.Workouts.Activity;

public partial class ActivityListDefaultView : ExtendedCollectionView
{
    public ActivityListDefaultView()
    {
        InitializeComponent();
    }
}
