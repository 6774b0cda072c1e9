using BranchSDK;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using LORVINOR.Core;
using LORVINOR.Forms.DX.CreateAccount.ViewModels;
using LORVINOR.Forms.DX.MyJourney.Models;
using LORVINOR.Forms.DX.MyJourney.Views;
using LORVINOR.Forms.Events;
using LORVINOR.Forms.Loans.ViewModels;
using LORVINOR.Forms.Loans.Views;
using BradeNor.Loggers;
using BradeNor.Services.Loans;
using Task = System.Threading.Tasks.Task;

namespace LORVINOR.Forms.DX.CreateAccount.Views
{
    public partial class DXConfirmEmailPage
    {
        /// <summary>
        /// Inflates the XAML layout declared for this page.
        /// </summary>
        public DXConfirmEmailPage()
        {
            InitializeComponent();
        }
    }
}
