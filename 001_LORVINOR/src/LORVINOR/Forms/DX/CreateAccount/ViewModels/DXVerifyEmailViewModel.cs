/*
 * Drives a check-your-inbox screen for a new account's email address. The constructor fills the
 * texts through ApplyState in the Initial state. The primary command asks the user manager whether
 * the address is now verified. If it is, the command pushes the confirmation page with the same
 * address; if not, it switches to the not-verified-yet state. The secondary command asks for the
 * verification mail to be resent. State texts live in plain properties that raise change
 * notifications.
 */
using System.Windows.Input;
using Microsoft.Maui.Controls;
using BradeNor.Utils;
using CommunityToolkit.Mvvm.Input;
using LORVINOR.Core;
using LORVINOR.Forms.DX.CreateAccount.Views;
using BradeNor;
using BradeNor.Resources;

namespace LORVINOR.Forms.DX.CreateAccount.ViewModels
{
    /// <summary>
    /// DXVerifyEmailViewModel
    /// </summary>
    public class DXVerifyEmailViewModel : ViewModelBase
    {
        /// <summary>
        /// Starts at Initial and is overwritten only by ApplyState, which takes one of the two enum
        /// values.
        /// </summary>
        private VerifyEmailState _state = VerifyEmailState.Initial;
        private const string CheckYourInboxScreen = "check_your_inbox_screen";

        private ImageSource _stateIcon;
        private string _stateTitle;
        private string _stateDescription;
        private string _primaryButtonTitle;
        private string _secondaryButtonTitle;

        /// <summary>
        /// _email and UserEmail hold the same address; the commands and the description use _email.
        /// </summary>
        private readonly string _email;
        private readonly bool _isPartialWinbackUser;
        private readonly string _deepLinkContext;

        /// <summary>
        /// The member verifies the email with the link the backend sent; the page then checks it.
        /// </summary>
        public DXVerifyEmailViewModel(string email, string pfxUserId)
        {
            _email = email;
            UserEmail = email;
            PfxUserId = pfxUserId;
            PrimaryButtonCommand = new AsyncRelayCommand(CheckEmailVerifiedAsync);
            // Resending does not change the state, so the screen keeps whichever title it showed.
            SecondaryButtonCommand = new AsyncRelayCommand(() => UserManager.ResendVerificationEmail(_email));
            // Sets every title and button text before the page binds, so none is null on first
            // display.
            ApplyState(VerifyEmailState.Initial);
        }

        /// <summary>
        /// Resolved from the container again on each access, not cached.
        /// </summary>
        static IUserManager UserManager => DependencyContainer.Resolve<IUserManager>();

        private void ApplyState(VerifyEmailState state)
        {
            _state = state;
            // Only the title depends on the state: Initial gives the check-your-inbox text,
            // CheckInboxAgain the not-verified-yet text.
            StateTitle = state == VerifyEmailState.Initial ? Strings.CheckYourInbox : Strings.VerifyEmail_NotVerifiedYet;
            // The description inserts the address into the format string and is the same in both
            // states; the button titles never change.
            StateDescription = string.Format(Strings.LinkHasBeenSent_StringFormat, _email);
            PrimaryButtonTitle = Strings.VerifyEmail_IVerified;
            SecondaryButtonTitle = Strings.VerifyEmail_Resend;
        }

        private async Task CheckEmailVerifiedAsync()
        {
            var status = await UserManager.GetEmailStatus(_email);
            // A missing Response or a null Verified compares unequal to true, so it leads to the
            // not-verified-yet state just like an explicit false.
            if (status.Response?.Verified == true)
                await Shell.Current.Navigation.PushAsync(new DXConfirmEmailPage { BindingContext = new DXConfirmEmailViewModel(_email) });
            else
                ApplyState(VerifyEmailState.CheckInboxAgain);
        }

        /// <summary>
        /// Gets StateIcon
        /// </summary>
        public ImageSource StateIcon
        {
            get => _stateIcon;
            // These setters raise the change notification on every assignment, even when the value
            // is unchanged.
            set
            {
                _stateIcon = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets StateTitle
        /// </summary>
        public string StateTitle
        {
            get => _stateTitle;
            set
            {
                _stateTitle = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets StateDescription
        /// </summary>
        public string StateDescription
        {
            get => _stateDescription;
            set
            {
                _stateDescription = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets PrimaryButtonTitle
        /// </summary>
        public string PrimaryButtonTitle
        {
            get => _primaryButtonTitle;
            set
            {
                _primaryButtonTitle = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets SecondaryButtonTitle
        /// </summary>
        public string SecondaryButtonTitle
        {
            get => _secondaryButtonTitle;
            set
            {
                _secondaryButtonTitle = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets PrimaryButtonCommand
        /// </summary>
        public ICommand PrimaryButtonCommand { get; }
        /// <summary>
        /// Gets SecondaryButtonCommand
        /// </summary>
        public ICommand SecondaryButtonCommand { get; }

        /// <summary>
        /// Gets UpdateEmailCommand
        /// </summary>
        public ICommand UpdateEmailCommand { get; }

        /// <summary>
        /// Gets UserEmail
        /// </summary>
        public string UserEmail { get; }

        /// <summary>
        /// Gets UpdateEmailIsVisible
        /// </summary>
        public bool UpdateEmailIsVisible { get; }

        /// <summary>
        /// Gets PfxUserId
        /// </summary>
        public string PfxUserId { get; }

        /// <summary>
        /// ApplyState is the only place that turns these states into text.
        /// </summary>
        private enum VerifyEmailState
        {
            Initial,
            CheckInboxAgain
        }
    }
}
