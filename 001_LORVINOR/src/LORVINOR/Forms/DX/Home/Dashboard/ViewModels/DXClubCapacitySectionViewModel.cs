/*
 * Drives the club capacity section of the home dashboard, overriding
 * DXClubCapacitySectionViewModelBase to expose join-now state and a refresh that first runs the
 * base refresh. It holds readonly references to PFX, user, dialog, day-pass, feature-availability,
 * configuration, overdue-balance and HSSP checker services, plus the current PFX club id. The
 * private click handlers each take a single object argument.
 */
using Newtonsoft.Json;
using LORVINOR.Core;
using LORVINOR.Core.Extensions;
using LORVINOR.Core.Interfaces;
using LORVINOR.Models;
using LORVINOR.Models.DTO.PFX.MobileService;
using BradeNor;
using BradeNor.Services;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels
{
    public partial class DXClubCapacitySectionViewModel : DXClubCapacitySectionViewModelBase
    {
        readonly IPFX _pfxService;
        readonly IUserManager _userManager;
        readonly IDialogService _dialogService;
        readonly IDayPassCheckerService _dayPassCheckerService;
        readonly IFeatureAvailability _featureAvailability;
        readonly IAppConfiguration _appConfiguration;
        readonly IOverdueBalanceManager _overdueBalanceManager;
        /// <summary>
        /// Held as the concrete HsspCheckerService type rather than through an interface like the
        /// other dependencies.
        /// </summary>
        readonly HsspCheckerService _hsspCheckerService;

        /// <summary>
        /// This is the only non-readonly field here, so it is the one piece of state that can
        /// change after construction.
        /// </summary>
        string _pfxClubId;

        public override bool IsJoinNow
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        bool IsBlackGuest
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        bool IsHSSPAvailableForUser
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public async override void RefreshData()
        {
            // The base refresh runs first, so the shared section logic executes before anything
            // specific to this class.
            base.RefreshData();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        async void RefreshCrowdMeter()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void MoreInfoClick(object o)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void SectionCtaClick(object o)
        {
        }
    }
}
