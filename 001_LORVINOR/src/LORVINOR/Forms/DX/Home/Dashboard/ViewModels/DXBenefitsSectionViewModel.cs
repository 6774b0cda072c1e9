/*
 * Supplies the benefits section of the home dashboard by overriding the visibility, guest-pass,
 * new-perks, refresh and cleanup members of DXBenefitsSectionViewModelBase. It keeps a user
 * manager, a guest manager and a perks service in readonly fields, plus a private flag for new
 * perks. Private helpers for tracking, subscribing and unsubscribing, and handling the perks-page
 * event sit beside the public overrides.
 */
using System;
using Microsoft.Maui.ApplicationModel;
using LORVINOR.Core;
using BradeNor;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels
{
    public partial class DXBenefitsSectionViewModel : DXBenefitsSectionViewModelBase
    {
        /// <summary>
        /// Readonly, so these service references are fixed once the constructor has run and cannot
        /// be swapped later.
        /// </summary>
        readonly IUserManager _userManager;
        readonly IBlackCardGuestManager _bcgManager;
        readonly IPerksService _perksService;

        bool _hasNewPerks;

        /// <summary>
        /// A getter-only auto-property can be assigned only in a constructor or initializer, so its
        /// value stays fixed for this instance.
        /// </summary>
        public override bool IsVisible
        {
            // NoInlining keeps this accessor as its own call frame, so the JIT never folds it into
            // its callers.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public override bool IsGuestPassDisabled
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }

        public override bool HasNewPerks
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void RefreshData()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void OnPageCleanup()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void TrackHomescreenIconCta(string clickText)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void SetHasNewPerks()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void Subscribe()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void Unsubscribe()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void OnLandingPerksPageOpened(object sender, EventArgs e)
        {
        }
    }
}
