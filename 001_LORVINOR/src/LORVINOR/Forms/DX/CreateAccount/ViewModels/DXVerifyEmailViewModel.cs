using BradeNor.Mvvm.Core;
using LORVINOR.Core.Constants.Settings;
using LORVINOR.Models.DTO.Auth;
using BradeNor.Mvvm.NavigationService;
using System.Windows.Input;
using BradeNor.Services.LoginService;
using BradeNor.Views;
using Microsoft.Maui.Controls;
using BradeNor.Utils;
using LORVINOR.Services;
using LORVINOR.Models.DTO.Identity;

namespace LORVINOR.Forms.DX.CreateAccount.ViewModels
{
    /// <summary>
    /// DXVerifyEmailViewModel
    /// </summary>
    public class DXVerifyEmailViewModel : ViewModelBase
    {
        /// <summary>
        /// Every instance starts in Initial; CheckInboxAgain is the only other state the screen can
        /// move to.
        /// </summary>
        private VerifyEmailState _state = VerifyEmailState.Initial;
        /// <summary>
        /// Screen key kept as a constant so every use refers to the same name.
        /// </summary>
        private const string CheckYourInboxScreen = "check_your_inbox_screen";

        private ImageSource _stateIcon;
        private string _stateTitle;
        private string _stateDescription;
        private string _primaryButtonTitle;
        private string _secondaryButtonTitle;

        private readonly string _email;
        private readonly bool _isPartialWinbackUser;
        private readonly string _deepLinkContext;

        /// <summary>
        /// Gets StateIcon
        /// </summary>
        public ImageSource StateIcon
        {
            get => _stateIcon;
            // Raises a change notification on every assignment, even when the value is the same,
            // so bound views refresh each time.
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
            // Like StateIcon, notifies on every assignment without comparing with the old value.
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
        /// Private, so the set of verification states cannot be extended from outside this class.
        /// </summary>
        private enum VerifyEmailState
        {
            Initial,
            CheckInboxAgain
        }
    }
}
