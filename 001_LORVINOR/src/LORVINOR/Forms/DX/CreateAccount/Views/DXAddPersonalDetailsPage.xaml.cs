/*
 * Personal-details page whose write-only Header and Description setters pass values to the view
 * model held in BindingContext, through InitViewModel.
 */
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Controls;
using LORVINOR.Core;
using LORVINOR.Forms.DX.CreateAccount.ViewModels;
using Task = System.Threading.Tasks.Task;

namespace LORVINOR.Forms.DX.CreateAccount.Views
{
    public partial class DXAddPersonalDetailsPage
    {
        public string Header
        {
            set => InitViewModel(vm => vm.Header = value);
        }

        public string Description
        {
            set => InitViewModel(vm => vm.Description = value);
        }

        public DXAddPersonalDetailsPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the action on the page's view model, which the page's XAML creates.
        /// </summary>
        private void InitViewModel(Action<DXAddPersonalDetailsViewModel> init)
        {
            // When BindingContext is null or of another type, the value is dropped without error,
            // so the setters only take effect once this view model is bound.
            if (BindingContext is DXAddPersonalDetailsViewModel vm)
                init(vm);
        }
    }
}
