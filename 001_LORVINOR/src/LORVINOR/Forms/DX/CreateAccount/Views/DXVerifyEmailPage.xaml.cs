using Microsoft.Maui.Controls;
using LORVINOR.Forms.DX.CreateAccount.ViewModels;
using LORVINOR.Tools;

namespace LORVINOR.Forms.DX.CreateAccount.Views
{
    public partial class DXVerifyEmailPage
    {
        /// <summary>
        /// Inflates the XAML layout declared for this page.
        /// </summary>
        public DXVerifyEmailPage()
        {
            InitializeComponent();
        }
    }
}
