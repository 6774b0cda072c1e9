/*
 * Exposes one event that is raised on demand, with subscribers held through a weak event manager
 * so the service does not keep them alive. The constructor stores the injected navigation, user,
 * PFX and key-value services in read-only fields for the rest of the class.
 */
using System;
using System.Security.Cryptography;

using Microsoft.Maui;
using Microsoft.Maui.Controls;

using LORVINOR.Core;
using LORVINOR.Forms.DX.Perks.Utils;
using LORVINOR.Forms.DX.Perks.ViewModels;
using LORVINOR.Forms.DX.Perks.Views;
using LORVINOR.Forms.Upgrade;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Models.Perks;
using BradeNor;

namespace LORVINOR.Forms
{
    public partial class PerksService : IPerksService
    {
        /// <summary>
        /// Adding, removing and raising handlers all go through this one manager, which keys
        /// handlers by event name.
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
            _navigationService = navigationService;
            _userManager = userManager;
            _pfxService = pfxService;
            _kvpStoreService = kvpStoreService;
        }

        public event EventHandler LandingPerksPageOpened
        {
            add { _weakEventManager.AddEventHandler(value); }
            remove { _weakEventManager.RemoveEventHandler(value); }
        }

        public void RaiseLandingPerksPageOpened()
        {
            // The add accessor registers handlers under its caller's name, LandingPerksPageOpened,
            // so this nameof must match or no handler is found; EventArgs.Empty carries no data.
            _weakEventManager.HandleEvent(this, EventArgs.Empty, nameof(LandingPerksPageOpened));
        }
    }
}
