using System.Windows.Input;
using BradeNor;
using CommunityToolkit.Mvvm.Input;

namespace LORVINOR.Forms.DX.CreateAccount.ViewModels
{
    /// <summary>
    /// Shared base for password screens: holds the password, its error text, the show/hide toggle
    /// and a keyboard-hide command.
    /// </summary>
    public abstract class DXBasePasswordViewModel : ViewModelBase
    {
        private bool _isBusy;
        private bool _isPasswordConcealed;
        private string _passwordErrorMessage;
        private string _iconSource;

        private readonly IKeyboardHelperService _keyboardHelperService;

        protected DXBasePasswordViewModel()
        {
            Password = new ValidatableObject<string>();
            IsPasswordConcealed = true;
            IconClickCommand = new RelayCommand(IconClickHandler);
        }

        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        /// <value>The password.</value>
        public ValidatableObject<string> Password { get; set; }

        /// <summary>
        /// Gets the icon click command.
        /// </summary>
        /// <value>The code icon click command.</value>
        public ICommand IconClickCommand { get; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is busy.
        /// </summary>
        /// <value><c>true</c> if this instance is busy; otherwise, <c>false</c>.</value>
        public bool IsBusy
        {
            get => _isBusy;
            set => SetProperty(ref _isBusy, value);
        }

        public bool IsPasswordConcealed
        {
            get => _isPasswordConcealed;
            set => SetProperty(ref _isPasswordConcealed, value);
        }

        public string PasswordErrorMessage
        {
            get => _passwordErrorMessage;
            set => SetProperty(ref _passwordErrorMessage, value);
        }

        public string IconSource
        {
            get => _iconSource;
            set => SetProperty(ref _iconSource, value);
        }

        public ICommand HideKeyboardCommand { get; }

        /// <summary>
        /// Empty body, so gaining focus changes no state here.
        /// </summary>
        public void OnFocused()
        {
        }

        /// <summary>
        /// Empty body, so derived classes calling it after a toggle see no icon change unless
        /// IconSource is set elsewhere.
        /// </summary>
        protected void UpdateIcon()
        {

        }

        private void IconClickHandler()
        {
            // The toggle must come before UpdateIcon so the icon is chosen from the new
            // concealment state.
            IsPasswordConcealed = !IsPasswordConcealed;

            UpdateIcon();
        }

        private void HideKeyboard()
        {
            // The returned task is not awaited, so the handler returns before the keyboard is
            // hidden and any failure in that task is not observed here.
            _keyboardHelperService.HideKeyboardAsync();
        }
    }
}
