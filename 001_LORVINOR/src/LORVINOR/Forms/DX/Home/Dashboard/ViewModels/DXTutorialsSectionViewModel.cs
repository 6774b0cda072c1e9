using System.Runtime.CompilerServices;
using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Core.Services;
using LORVINOR.Forms.Constants;
using LORVINOR.Forms.DX.Helpers;
using LORVINOR.Forms.DX.Home.Dashboard.ViewModels.Interfaces;
using LORVINOR.Forms.DX.Tutorials;
using LORVINOR.Forms.Services;
using static LORVINOR.Forms.DX.Services.PopupPFAccessService;
using LORVINOR.Core.Interfaces;
using LORVINOR.RealmObjects;
using static LORVINOR.Core.Constants.FlurryConstants;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Forms.Helpers;
using LORVINOR.Forms.Services;
using Microsoft.Maui.Controls;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels
{
    /// <summary>
    /// A tutorials section for the home screen, tracked under the home screen name.
    /// </summary>
    public class DXTutorialsSectionViewModel : ViewModelBase
    {
        private readonly INavigationService _navigationService;
        
        public ICommand ShowAllCommand { get; }
        
        public ICommand ShowTutorialsCommand { get; }

        public override string TrackingScreenName => Constant.TrackingScreenHome;

    }
}
