/*
 * Prepares the mission description before the markup loads, then binds the page to itself so that
 * its markup reads the page's own members.
 */
namespace BradeNor.Features.OurMission.Views
{
    public partial class OurMissionPage
    {
        public OurMissionPage()
        {
            InitOurMissionDescription();
            InitializeComponent();
            BindingContext = this;
        }
    }
}
