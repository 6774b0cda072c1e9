/*
 * Code-behind for the confirm-email page; it only loads the page layout defined in XAML and sets
 * no binding context here.
 */
using BranchSDK;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using LORVINOR.Core;
using LORVINOR.Forms.DX.CreateAccount.ViewModels;
using Task = System.Threading.Tasks.Task;

namespace LORVINOR.Forms.DX.CreateAccount.Views
{
    public partial class DXConfirmEmailPage
    {
        public DXConfirmEmailPage()
        {
            InitializeComponent();
        }
    }
}
