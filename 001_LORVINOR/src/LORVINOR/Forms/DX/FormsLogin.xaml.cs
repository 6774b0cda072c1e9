using Microsoft.Extensions.DependencyInjection;

namespace LORVINOR.Forms.DX
{
    /// <summary>
    /// The sign-in page: the member's email and password.
    /// </summary>
    public partial class FormsLogin : ContentPage
    {
        public FormsLogin()
        {
            InitializeComponent();
            BindingContext = ActivatorUtilities.CreateInstance<FormsLoginViewModel>(MauiProgram.Services);
        }
    }
}
