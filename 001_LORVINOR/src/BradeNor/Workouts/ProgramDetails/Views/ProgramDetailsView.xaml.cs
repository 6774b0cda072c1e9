/*
 * Code-behind for the program details view and its workout item view, both of which load their
 * XAML; the details view also keeps the header image and its bottom fader at the same height and
 * toggles the description expander.
 */
using LORVINOR.Forms;
using BradeNor.CustomControls;
using BradeNor.Workouts.ProgramDetails.ViewModels;
using System;
using Microsoft.Maui.Controls.Shapes;

namespace BradeNor.Workouts.ProgramDetails.Views
{
    public partial class ProgramDetailsView
    {
        public double HeaderImageHeight { set {
            HeaderImage.HeightRequest = value;
            HeaderImageBottomFader.HeightRequest = value;
        } }

        public ProgramDetailsView()
        {
            InitializeComponent();
        }

        private void Description_OnSizeChanged(object sender, EventArgs e)
        {
            // Width is -1 until the label has been laid out, so the expander stays hidden until a
            // measured size arrives.
            Expander.IsVisible = DescriptionLabel.Width >= 0;
        }
    }

    public partial class ProgramWorkoutItemView
    {
        public ProgramWorkoutItemView()
        {
            InitializeComponent();
        }
    }
}
