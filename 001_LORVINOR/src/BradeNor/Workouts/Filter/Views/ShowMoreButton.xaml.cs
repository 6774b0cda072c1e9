/*
 * Horizontal layout whose constructor only loads its markup, with no other code.
 */
using LORVINOR.Forms;
using BradeNor.CustomControls;

namespace BradeNor.Workouts.Filter.Views;

public partial class ShowMoreButton : HorizontalStackLayout
{
    public ShowMoreButton()
    {
        InitializeComponent();
    }
}
