using System;
using System.Security.Cryptography;

using Microsoft.Maui;
using Microsoft.Maui.Controls;

using LORVINOR.Core;
using LORVINOR.Core.Managers;
using LORVINOR.Core.Services.Logging;
using LORVINOR.Forms.DX.Perks.Utils;
using LORVINOR.Forms.DX.Perks.ViewModels;
using LORVINOR.Forms.DX.Perks.Views;
using LORVINOR.Forms.DX.Views.Pages.Home;
using LORVINOR.Forms.Helpers;
using LORVINOR.Forms.Managers;
using LORVINOR.Forms.Resources;
using LORVINOR.Forms.Upgrade;
using LORVINOR.Forms.Views.Pages;
using LORVINOR.Models.Checkin;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Models.DTO.Store;
using LORVINOR.Models.Perks;
using BradeNor;

namespace LORVINOR.Forms
{
    /// <summary>
    /// Perk service whose landing-page event is held through a WeakEventManager.
    /// </summary>
    public class PerksService : IPerksService
    {
        /// <summary>
        /// Subscribers are held weakly, so a page that subscribes and is never unsubscribed can
        /// still be collected.
        /// </summary>
        readonly WeakEventManager _weakEventManager = new WeakEventManager();
        readonly IPerkMemberBehaviour _perkBehaviour;
        readonly INavigationService _navigationService;
        readonly IPFX _pfxService;
        readonly IUserManager _userManager;
        readonly IKVPStoreService _kvpStoreService;

        public PerksService(
            INavigationService navigationService,
            IUserManager userManager,
            IMembershipUpgradeHandler membershipUpgradeHandler,
            IDialogService dialogService,
            IPFX pfxService,
            IKVPStoreService kvpStoreService)
        {
        }

        public event EventHandler LandingPerksPageOpened
        {
            add { _weakEventManager.AddEventHandler(value); }
            remove { _weakEventManager.RemoveEventHandler(value); }
        }

        public void RaiseLandingPerksPageOpened()
        {
            // The name passed must match the event name used when adding handlers, or no handler
            // is found and the raise does nothing.
            _weakEventManager.HandleEvent(this, EventArgs.Empty, nameof(LandingPerksPageOpened));
        }
    }
}
