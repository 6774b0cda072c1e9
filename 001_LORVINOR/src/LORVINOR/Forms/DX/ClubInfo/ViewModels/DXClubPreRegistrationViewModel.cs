using System.Windows.Input;
using LORVINOR.Core;
using BradeNor;
using LORVINOR.Core.Extensions;
using LORVINOR.Models.DTO;
using LORVINOR.Models.DTO.PFX.MobileService;
using BradeNor.DX.ChooseClub.Views;
using LORVINOR.Core.Constants;

namespace LORVINOR.Forms.DX.ClubInfo.ViewModels
{
    /// <summary>
    /// ClubRegistrationViewModel.
    /// </summary>
    /// <seealso cref="BradeNor.Mvvm.Core.ViewModelBase" />
    public partial class DXClubPreRegistrationViewModel : ViewModelBase
    {
        private readonly LORVINOR.Models.DTO.PFX.MobileService.IBffClub _club;
        private readonly IPFX _pfxServices;
        private readonly IDeviceService _deviceService;
        private readonly IDialogService _dialogService;
        private readonly IFeatureAvailability _featureAvailability;

        private bool _legalCheckBoxSelected;
        private DXAnnouncementViewModel _announcementViewModel;

        private bool _isLoading;
        /// <summary>
        /// Readonly, so whether the checkbox shows is fixed for the life of the screen.
        /// </summary>
        private readonly bool _showLegalCheckbox;
        private readonly bool _showPreRegistrationCopy;
        private readonly bool _isPrivacyPolicyMovedToEnd;
        /// <summary>
        /// Readonly like the other display flags; it never changes after construction.
        /// </summary>
        private readonly bool _isMexicanClub;

        private DXEntryWithErrorViewModel<string> _firstNameViewModel;
        private DXEntryWithErrorViewModel<string> _lastNameViewModel;
        private DXEntryWithErrorViewModel<string> _emailViewModel;

        /// <summary>
        /// Gets or sets the announcement view model.
        /// </summary>
        /// <value>The announcement view model.</value>
        public DXAnnouncementViewModel AnnouncementViewModel
        {
            get => _announcementViewModel;
            set => SetProperty(ref _announcementViewModel, value);
        }

        /// <summary>
        /// Gets a value indicating whether this instance is loading.
        /// </summary>
        /// <value><c>true</c> if this instance is loading; otherwise, <c>false</c>.</value>
        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value);
        }

        /// <summary>
        /// Gets a value indicating whether show legal checkbox.
        /// </summary>
        /// <value><c>true</c> if show legal checkbox; otherwise, <c>false</c>.</value>
        public bool ShowLegalCheckbox => _showLegalCheckbox;

        /// <summary>
        /// Gets a value indicating whether show pre registration copy.
        /// </summary>
        /// <value><c>true</c> if show pre registration copy; otherwise, <c>false</c>.</value>
        public bool ShowPreRegistrationCopy => _showPreRegistrationCopy;

        /// <summary>
        /// Notified together with the other display flags in SetClubInformation.
        /// </summary>
        public bool IsPrivacyPolicyMovedToEnd => _isPrivacyPolicyMovedToEnd;

        /// <summary>
        /// Not included in the notifications SetClubInformation raises, so a view bound before then
        /// keeps its first value.
        /// </summary>
        public bool IsMexicanClub => _isMexicanClub;

        /// <summary>
        /// Gets or sets the first name view model.
        /// </summary>
        /// <value>The first name view model.</value>
        public DXEntryWithErrorViewModel<string> FirstNameViewModel
        {
            get => _firstNameViewModel;
            // Private setter: only this class replaces the field view models, and replacing one
            // notifies the view.
            private set => SetProperty(ref _firstNameViewModel, value);
        }

        /// <summary>
        /// Gets or sets the last name view model.
        /// </summary>
        /// <value>The last name view model.</value>
        public DXEntryWithErrorViewModel<string> LastNameViewModel
        {
            get => _lastNameViewModel;
            private set => SetProperty(ref _lastNameViewModel, value);
        }


        /// <summary>
        /// Gets or sets the email view model.
        /// </summary>
        /// <value>The email view model.</value>
        public DXEntryWithErrorViewModel<string> EmailViewModel
        {
            get => _emailViewModel;
            private set => SetProperty(ref _emailViewModel, value);
        }

        /// <summary>
        /// Gets the change club command.
        /// </summary>
        /// <value>The change club command.</value>
        public ICommand ChangeClubCommand { get; }

        /// <summary>
        /// Gets the submit command.
        /// </summary>
        /// <value>The submit command.</value>
        public ICommand SubmitCommand { get; }

        /// <summary>
        /// OpenPrivacyPolicyCommand
        /// </summary>
        public ICommand OpenPrivacyPolicyCommand { get; }

        /// <summary>
        /// OpenTermsAndConditionsCommand
        /// </summary>
        public ICommand OpenTermsAndConditionsCommand { get; }

        /// <summary>
        /// SelectCheckBoxCommand
        /// </summary>
        public ICommand SelectCheckBoxCommand { get; }

        /// <summary>
        /// Gets or sets a value indicating whether [legal check box selected].
        /// </summary>
        /// <value><c>true</c> if [legal check box selected]; otherwise, <c>false</c>.</value>
        public bool LegalCheckBoxSelected
        {
            get => _legalCheckBoxSelected;
            set => SetProperty(ref _legalCheckBoxSelected, value);
        }

        /// <summary>
        /// Fills the banner from the club and refreshes the display flags; AnnouncementViewModel
        /// must be assigned first or the first line throws.
        /// </summary>
        private void SetClubInformation()
        {
            // The type is set before name and text so the banner has its context when those
            // arrive.
            AnnouncementViewModel.AnnouncementType = AnnouncementType.PreAuthenticationView;
            // Name and announcement are copied as they are, including null.
            AnnouncementViewModel.ClubName = _club.ClubName;
            AnnouncementViewModel.Announcement = _club.Announcement;

            // The flags are get-only wrappers over readonly fields and send no notices themselves,
            // so they are raised here to make bound views read them again.
            OnPropertyChanged(nameof(ShowLegalCheckbox));
            OnPropertyChanged(nameof(ShowPreRegistrationCopy));
            OnPropertyChanged(nameof(IsPrivacyPolicyMovedToEnd));
        }
    }

}
