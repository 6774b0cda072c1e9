/*
 * Call-to-action template view whose constructor only loads its XAML layout.
 */
namespace LORVINOR.Forms.Workouts.CallToAction.CTATemplates
{
    public partial class DXCTAWithButton : ContentView
    {
        public DXCTAWithButton()
        {
            InitializeComponent();
        }
    }
}
