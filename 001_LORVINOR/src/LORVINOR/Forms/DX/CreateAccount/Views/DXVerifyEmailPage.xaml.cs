/*
 * Loads the verify-email page layout; the caller sets its binding context, as the password step
 * does.
 */
using Microsoft.Maui.Controls;
using LORVINOR.Forms.DX.CreateAccount.ViewModels;

namespace LORVINOR.Forms.DX.CreateAccount.Views
{
    public partial class DXVerifyEmailPage
    {
        public DXVerifyEmailPage()
        {
            InitializeComponent();
        }
    }
}
