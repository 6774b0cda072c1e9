/*
 * Tutorials section view model that exposes show-all and show-tutorials commands and reports the
 * home screen name for tracking.
 */
using System.Runtime.CompilerServices;
using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Forms.Services;
using LORVINOR.Core.Interfaces;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Forms.Services;
using Microsoft.Maui.Controls;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels
{
    public partial class DXTutorialsSectionViewModel : ViewModelBase
    {
        private readonly INavigationService _navigationService;
        
        public ICommand ShowAllCommand { get; }
        
        public ICommand ShowTutorialsCommand { get; }

        public override string TrackingScreenName => Constant.TrackingScreenHome;

    }
}
