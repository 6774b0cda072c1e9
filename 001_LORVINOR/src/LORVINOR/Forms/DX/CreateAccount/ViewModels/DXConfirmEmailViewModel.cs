using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using LORVINOR.Core;
using BradeNor;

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

        public DXConfirmEmailViewModel(string email)
        {
            _email = email;
            OpenLoginCommand = new AsyncRelayCommand(OpenLoginAsync);
        }

        public string Email => _email;

        /// <summary>
        /// Back to the first page, then the sign-in page over it.
        /// </summary>
        private async Task OpenLoginAsync()
        {
            await Shell.Current.Navigation.PopToRootAsync(false);
            await DependencyContainer.Resolve<IStateMachine>().NavigateToEmailAsync(true);
        }
    }
}
