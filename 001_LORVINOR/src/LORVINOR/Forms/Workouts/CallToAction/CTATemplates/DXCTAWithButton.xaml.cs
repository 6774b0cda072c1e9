using LORVINOR.Core.Interfaces.DX.ContentGateway;
using LORVINOR.Forms.ContentGateway.ConcreteViewModels;
using LORVINOR.Core.ServiceLocator;

namespace LORVINOR.Forms.Workouts.CallToAction.CTATemplates
{
    public partial class DXCTAWithButton : ContentView
    {
        /// <summary>
        /// Call-to-action card view with a button.
        /// </summary>
        public DXCTAWithButton()
        {
            InitializeComponent();
        }
    }
}
