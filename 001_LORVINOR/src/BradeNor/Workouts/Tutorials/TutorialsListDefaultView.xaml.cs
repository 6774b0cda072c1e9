/*
 * Loads its XAML layout on top of KeyboardAwareView and adds no logic of its own.
 */
using LORVINOR.Forms;
using BradeNor.CustomControls;

namespace BradeNor.Workouts.Tutorials
{
    public partial class TutorialsListDefaultView : KeyboardAwareView
    {
        public TutorialsListDefaultView()
        {
            InitializeComponent();
        }
    }
}
