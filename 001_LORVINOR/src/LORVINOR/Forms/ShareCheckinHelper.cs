using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Web;
using Microsoft.Maui.Controls;
using LORVINOR.Core;
using LORVINOR.Core.Services.Logging;
using LORVINOR.Forms.Helpers;
using LORVINOR.Forms.Managers;
using LORVINOR.Forms.Resources;
using LORVINOR.Forms.Resources.ConstantsAndModels;
using LORVINOR.Models;
using LORVINOR.Models.Checkin;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Models.DTO.Store;
using BradeNor;
using Newtonsoft.Json;

namespace LORVINOR.Forms
{
    /// <summary>
    /// Holds the services used to share check-in history; every one is passed in through the
    /// constructor and kept unchanged for the helper's lifetime.
    /// </summary>
    public class ShareCheckinHelper : IShareCheckinHelper
    {
        readonly IPFX _pfxService;
        readonly IDialogService _dialogService;
        readonly IShareService _shareService;
        readonly IEssentialsService _essentialsService;
        readonly INavigationService _navigationService;

        public ShareCheckinHelper(IPFX pfxService,
                                  IDialogService dialogService,
                                  IShareService shareService,
                                  IEssentialsService essentialsService,
                                  INavigationService navigationService
                                  )
        {
            _pfxService = pfxService;
            _dialogService = dialogService;
            _shareService = shareService;
            _essentialsService = essentialsService;
            _navigationService = navigationService;
        }
    }
}
