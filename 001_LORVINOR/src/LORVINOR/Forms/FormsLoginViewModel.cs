using CommunityToolkit.Mvvm.Input;
using LORVINOR.Core;
using LORVINOR.Forms.DX.CreateAccount.Views;
using BradeNor.Resources;

namespace LORVINOR.Forms
{
    /// <summary>
    /// Signs the member in with email and password; a refused sign-in shows the backend's reason.
    /// </summary>
    public class FormsLoginViewModel : ViewModelBase
    {
        readonly IUserManager _userManager;
        readonly IStateMachine _stateMachine;
        string _email;
        string _password;
        string _errorMessage;

        public FormsLoginViewModel(IUserManager userManager, IStateMachine stateMachine)
        {
            _userManager = userManager;
            _stateMachine = stateMachine;
            LoginCommand = new AsyncRelayCommand(LoginAsync);
            CreateAccountCommand = new AsyncRelayCommand(() => Shell.Current.Navigation.PushAsync(new DXAddPersonalDetailsPage()));
        }

        public string Email { get => _email; set => SetProperty(ref _email, value); }

        public string Password { get => _password; set => SetProperty(ref _password, value); }

        public string ErrorMessage { get => _errorMessage; set => SetProperty(ref _errorMessage, value); }

        public IAsyncRelayCommand LoginCommand { get; }

        public IAsyncRelayCommand CreateAccountCommand { get; }

        /// <summary>
        /// After a good sign-in the app is told first, so it shows the member's home before the
        /// signed-in state's own steps run; then what the app sets up after a sign-in.
        /// </summary>
        async Task LoginAsync()
        {
            ErrorMessage = null;
            if (string.IsNullOrWhiteSpace(Email))
            {
                ErrorMessage = Strings.EnterYourEmail;
                return;
            }
            if (string.IsNullOrEmpty(Password))
            {
                ErrorMessage = Strings.PleaseEnterPassword;
                return;
            }

            IsBusy = true;
            var response = await _userManager.LogIn(Email, Password);
            IsBusy = false;
            if (!response.HasValue)
            {
                ErrorMessage = response.ExtendedData;
                return;
            }

            (Application.Current as IAuthenticationManagerDelegate)?.OnLoginCompleted(LoginCompletionStatus.Success);
            _stateMachine.MoveToState(new LoggedInState(new User { UserData = response.Response }));
            await BradeNor.DependencyContainer.Resolve<IAfterLoginInitializationService>().InitializeServices();
        }
    }
}
