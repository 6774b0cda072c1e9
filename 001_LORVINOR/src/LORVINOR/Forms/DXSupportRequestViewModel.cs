using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using LORVINOR.Core;
using LORVINOR.Models;
using LORVINOR.Models.DTO.DX;
using BradeNor;
using LORVINOR.Utilities;
using static LORVINOR.Core.UserManager;
using Microsoft.Maui.Storage;

#if __ANDROID__
using Android.Content.PM;
using static Android.App.Application;
#else
using Foundation;
#endif

namespace LORVINOR.Forms
{
    public partial class DXSupportRequestViewModel : ViewModelBase
    {
        private readonly Dictionary<RequestTypes, string> RequestTypesMappings = DevExperienceUtils.RequestTypesMappings;
        private readonly IDialogService _dialogService;
        private readonly IKeyboardHelperService _keyboardHelperService;

        private Dictionary<string, string> metadata;
        private string phoneTypeSelected;
        private string issueDescription;
        private byte[] screenshot;
        private string requestTypeSelected;        
        private SmartObservableCollection<PhoneTypeViewModel> phoneType;
        private bool phoneTypeInvalid;
        private string screenshotAdded;
        private ImageSource imagePreview;
        private string _firstNameErrorMessage;
        private string _lastNameErrorMessage;
        private string _emailErrorMessage;
        private string _firstName;
        private string _lastName;
        private string _email;
        private bool _isPhoneTypeSelecting;
        private string _requestTypeErrorMessage;
        private string _issueDescriptionErrorMessage;
        private List<string> _requestTypesList;

        public bool IsUserAuthorized
        {
            set
            {
                OnPropertyChanged();
            }
        }

        public string FirstName
        {
            get => _firstName;
            set
            {
                _firstName = value;
                OnPropertyChanged();
            }
        }

        public string FirstNameErrorMessage
        {
            get => _firstNameErrorMessage;
            set
            {
                _firstNameErrorMessage = value;
                OnPropertyChanged();
            }
        }

        public string LastName
        {
            get => _lastName;
            set
            {
                _lastName = value;
                OnPropertyChanged();
            }
        }

        public string LastNameErrorMessage
        {
            get => _lastNameErrorMessage;
            set
            {
                _lastNameErrorMessage = value;
                OnPropertyChanged();
            }
        }

        public string Email
        {
            get => _email;
            set
            {
                _email = value;
                OnPropertyChanged();
            }
        }

        public string EmailErrorMessage
        {
            get => _emailErrorMessage;
            set
            {
                _emailErrorMessage = value;
                OnPropertyChanged();
            }
        }

        public string RequestTypeErrorMessage
        {
            get => _requestTypeErrorMessage;
            set
            {
                _requestTypeErrorMessage = value;
                OnPropertyChanged();
            }
        }

        public string IssueDescriptionErrorMessage
        {
            get => _issueDescriptionErrorMessage;
            set
            {
                _issueDescriptionErrorMessage = value;
                OnPropertyChanged();
            }
        }

        public string PhoneTypeSelected
        {
            set
            {
                phoneTypeSelected = value;
                OnPropertyChanged();
            }
        }

        public string IssueDescription
        {
            get => issueDescription;
            set
            {
                issueDescription = value;
                OnPropertyChanged();
            }
        }

        public byte[] Screenshot
        {
            set
            {
                screenshot = value;
                OnPropertyChanged();
            }
        }

        public string RequestTypeSelected
        {
            get => requestTypeSelected;
            set
            {
                requestTypeSelected = value;

                if (requestTypeSelected == StringResources.PurchaseOrTrial)
                {
                    phoneType.Clear();
                    OnPropertyChanged();

                    Task.Run(async () => await GetCatalogSubscriptions());
                }
                else
                {
                    PhoneList();
                }

                OnPropertyChanged(); 
            }
        }

        /// <summary>
        /// Creating this public list since no support for [] operator directly in the XAML.
        /// </summary>
        public List<string> RequestTypesList
        {
            get => _requestTypesList;
            set
            {
                _requestTypesList = value;
                OnPropertyChanged();
            }
        }

        public SmartObservableCollection<PhoneTypeViewModel> PhoneType
        {
            set
            {
                phoneType = value;
                OnPropertyChanged();
            }
        }

        public bool PhoneTypeInvalid
        {
            set
            {
                phoneTypeInvalid = value;
                OnPropertyChanged();
            }
        }

        public string ScreenshotAdded
        {
            set
            {
                screenshotAdded = value;
                OnPropertyChanged();
            }
        }

        public ImageSource ImagePreview
        {
            set
            {
                imagePreview = value;
                OnPropertyChanged();
            }
        }

        public ICommand ClubSupportCommand { get; }

        public ICommand SelectPhoneTypeCommand { get; }

        public ICommand SubmitFeedbackCommand { get; }

        public ICommand PickImageCommand { get; }

        public ICommand FirstNameChangedCommand { get; }

        public ICommand LastNameChangedCommand { get; }

        public ICommand EmailChangedCommand { get; }

        public ICommand RequestTypeChangedCommand { get; }

        public ICommand IssueDescriptionChangedCommand { get; }

        public ICommand HideSelectorCommand { get; }

        private void SelectPhoneTypeHandler(PhoneTypeViewModel selectedPhoneType)
        {
            if (_isPhoneTypeSelecting)
            {
                phoneTypeSelected = selectedPhoneType.Text;
                PhoneTypeInvalid = string.IsNullOrWhiteSpace(selectedPhoneType.Text);
            }

            foreach (var phoneType in phoneType)
            {
                phoneType.Selected = false;
            }

            selectedPhoneType.Selected = true;
            _isPhoneTypeSelecting = false;
        }

        private void FirstNameChangedHandler()
        {
            if(!string.IsNullOrWhiteSpace(_firstNameErrorMessage))
            {
                FirstNameErrorMessage = string.Empty;
            }
        }

        private void LastNameChangedHandler()
        {
            if(!string.IsNullOrWhiteSpace(_lastNameErrorMessage))
            {
                LastNameErrorMessage = string.Empty;
            }
        }

        private void EmailChangedHandler()
        {
            if(!string.IsNullOrWhiteSpace(_emailErrorMessage))
            {
                EmailErrorMessage = string.Empty;
            }
        }

        private void RequestTypeChangedHandler()
        {
            if(!string.IsNullOrWhiteSpace(_requestTypeErrorMessage))
            {
                RequestTypeErrorMessage = string.Empty;
            }
        }

        private void IssueDescriptionChangedHandler()
        {
            if(!string.IsNullOrWhiteSpace(_issueDescriptionErrorMessage))
            {
                IssueDescriptionErrorMessage = string.Empty;
            }
        }

        private void Page_Appearing(object sender, EventArgs e)
        {
            AttachedPage.FindByName<CollectionView>("phoneTypes").InvalidateMeasure();
        }

        private void Page_Disappearing(object? sender, EventArgs? e)
        {
            try
            {
                _keyboardHelperService.HideKeyboardAsync();
            }
            catch (Exception ex) 
            { 
                AppLogger.CrashLogger.LogNonFatalError("Failed to hide keyboard on navigation", ex.Message, ex.StackTrace);
            }
        }

        private void UserManager_UserDetailsChanged(object sender, UserDetailsChangedEventArgs e)
        {
            if (e.UserDetailsChangedType == DataSourceType.Realm)
            {
                RefreshUserData();
            }
        }

        private void RefreshUserData()
        {
            if (InternetUtility.IsConnected())
            {
                var user = Application.Current.MainPage.FindByName<Grid>("user");
                if (user.IsVisible)
                {
                    user.IsVisible = false;
                    user.IsVisible = !user.IsVisible;
                }
                else
                {
                    Page_Appearing(null, null);
                }
            }
        }

        private void InitValidationRules()
        {
            _firstName = UserManager.Instance.CurrentUserBasicDetails.FirstName ?? UserManager.Instance.CurrentUser.First_Name;

            _lastName = UserManager.Instance.CurrentUserBasicDetails.LastName ?? UserManager.Instance.CurrentUser.Last_Name;

            _email = UserManager.Instance.CurrentUserBasicDetails.Email;
        }

        private void PhoneList()
        {
            //No need to reload phone list if already loaded
            if (phoneType != null && phoneType.Any() && requestTypeSelected != StringResources.PurchaseOrTrial)
            {
                return;
            }
            var phoneTypes = new List<PhoneTypeViewModel>
            {
                new PhoneTypeViewModel()
                {
                    Icon = "straighttalkicon.png",
                    Text = StringResources.StraightTalk,
                    DarkIcon = "straighttalkicondark.png",
                    Selected = false
                },
                new PhoneTypeViewModel()
                {
                    Icon = "dough.png",
                    Text = StringResources.DOUGH,
                    DarkIcon = "doughdark.png",
                    Selected = false
                },
                new PhoneTypeViewModel()
                {
                    Icon = "springmobile.png",
                    Text = StringResources.SpringMobile,
                    DarkIcon = "springmobiledark.png",
                    Selected = false
                },
                new PhoneTypeViewModel()
                {
                    Icon = "telcel.png",
                    Text = StringResources.Telcel,
                    DarkIcon = "teclecdark.png",
                    Selected = false
                },
                new PhoneTypeViewModel()
                {
                    Icon = "hollyland.png",
                    Text = StringResources.Hollyland,
                    DarkIcon = "hollylanddark.png",
                    Selected = false
                },
                new PhoneTypeViewModel()
                {
                    Icon = "tracfone.png",
                    Text = StringResources.Tracfone,
                    DarkIcon = "tracfonedark.png",
                    Selected = false
                },
                new PhoneTypeViewModel()
                {
                    Icon = "redpocket.png",
                    Text = StringResources.RedPocket,
                    DarkIcon = "redpocketdark.png",
                    Selected = false
                },
                new PhoneTypeViewModel()
                {
                    Icon = "cricketwireless.png",
                    Text = StringResources.CricketWireless,
                    DarkIcon = "cricketwirelessdark.png",
                    Selected = false
                },
                new PhoneTypeViewModel()
                {
                    Icon = "google.png",
                    Text = StringResources.Google,
                    DarkIcon = "googledark.png",
                    Selected = false
                },
                new PhoneTypeViewModel()
                {
                    Icon = "att.png",
                    Text = StringResources.ATT,
                    DarkIcon = "attdark.png",
                    Selected = false
                },
                new PhoneTypeViewModel()
                {
                    Icon = "verizon.png",
                    Text = StringResources.Verizon,
                    DarkIcon = "verizondark.png",
                    Selected = false
                },
                new PhoneTypeViewModel()
                {
                    Icon = "mintalvozo.png",
                    Text = StringResources.MintalvoZo,
                    DarkIcon = "mintalvozodark.png",
                    Selected = false
                },
                new PhoneTypeViewModel()
                {
                    Icon = "fuzemobile.png",
                    Text = StringResources.Fuze,
                    DarkIcon = "fuzemobiledark.png",
                    Selected = false
                },
                new PhoneTypeViewModel()
                {
                    Icon = "uscellular.png",
                    Text = StringResources.USCellular,
                    DarkIcon = "uscellulardark.png",
                    Selected = false
                }
            };

            if (requestTypeSelected == StringResources.PurchaseOrTrial)
            {
                phoneTypes.ForEach(p => { p.Icon = p.DarkIcon; });
            }

            if (phoneType != null)
            {
                phoneType.Clear();
                phoneType.AddRange(phoneTypes);
            }
            else
            {
                PhoneType = new SmartObservableCollection<PhoneTypeViewModel>(phoneTypes);
            }
        }
    }
}
