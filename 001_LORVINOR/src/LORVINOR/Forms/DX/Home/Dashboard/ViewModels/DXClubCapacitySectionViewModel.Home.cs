/*
 * Constructor of the home screen's club capacity section. It stores its services and decides once,
 * from the session, whether the section offers joining or checking in. It also tags its tracking
 * with the home screen name.
 */
using LORVINOR.Core;
using BradeNor;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels
{
    public partial class DXClubCapacitySectionViewModel
    {
        /// <summary>
        /// The member's club section; a visitor joins instead of checking in.
        /// </summary>
        public DXClubCapacitySectionViewModel(IPFX pfxService, IUserManager userManager, IDialogService dialogService,
            IFeatureAvailability featureAvailability, IAppConfiguration appConfiguration)
        {
            _pfxService = pfxService;
            _userManager = userManager;
            _dialogService = dialogService;
            _featureAvailability = featureAvailability;
            _appConfiguration = appConfiguration;
            // Read once here: IsJoinNow and IsMember start as opposites and do not follow a later
            // change of session in this code.
            IsJoinNow = AppProfile.NotMemberSession;
            IsMember = !IsJoinNow;
            _trackingScreenName = Constant.TrackingScreenHome;
        }
    }
}
