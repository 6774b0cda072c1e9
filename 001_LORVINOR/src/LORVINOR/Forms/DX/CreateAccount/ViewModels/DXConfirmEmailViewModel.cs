using BradeNor.Mvvm.Core;
using LORVINOR.Core.Constants.Settings;
using BradeNor.Services.LoginService;
using BradeNor.Views;
using System.Windows.Input;

namespace LORVINOR.Forms.DX.CreateAccount.ViewModels
{
    /// <summary>
    /// DXConfirmEmailViewModel
    /// </summary>
    public class DXConfirmEmailViewModel : ViewModelBase
    {
        /// <summary>
        /// Set once per instance; the address this confirmation screen refers to.
        /// </summary>
        private readonly string _email;

        /// <summary>
        /// Gets OpenLoginCommand
        /// </summary>
        public ICommand OpenLoginCommand { get; }
    }
}
