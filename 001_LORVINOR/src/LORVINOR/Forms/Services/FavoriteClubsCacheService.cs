/*
 * Persists two per-user, per-club booleans that record whether the new-club and default-club
 * dialogs have been shown. The constructor fixes a key prefix from the property name and the
 * account holder key, and every read or write appends the current club ID, so each club gets its
 * own flag. For account "A1" and club "42" the first key is "NewClubAddedDialogShown_A1_42".
 */
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Forms.Services
{
	public partial class FavoriteClubsCacheService : IFavoriteClubsCacheService
    {
        private readonly IPFX _pfxService;
        private readonly IKVPStoreService _kvpStore;
        private string _newClubAddedDialogShownCacheKey;
        private string _defaultClubUpdatedDialogShownCacheKey;

        public event System.EventHandler<UserPinnedClubChangedEventArgs> UserClubPinnedChanged;

        private string NewClubAddedDialogShownCacheKeyPrefix
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _newClubAddedDialogShownCacheKey;
        }
        private string DefaultClubUpdatedDialogShownCacheKeyPrefix
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _defaultClubUpdatedDialogShownCacheKey;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FavoriteClubsCacheService(IPFX pfxService, IUserManager userManager, IKVPStoreService kvpStore)
        {
            _pfxService = pfxService;
            _kvpStore = kvpStore;

            // The account key is captured once; with no user details it is empty, giving a prefix
            // such as "NewClubAddedDialogShown_", and later user changes do not alter it.
            _newClubAddedDialogShownCacheKey = $"{nameof(NewClubAddedDialogShown)}_{userManager.CurrentUserDetails?.AccountHolderKey}";
            _defaultClubUpdatedDialogShownCacheKey = $"{nameof(DefaultClubUpdatedDialogShown)}_{userManager.CurrentUserDetails?.AccountHolderKey}";
        }

        public bool NewClubAddedDialogShown
        {
            // The club ID is read at access time, so switching clubs reads and writes a different
            // stored flag.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _kvpStore.GetValue<bool>($"{NewClubAddedDialogShownCacheKeyPrefix}_{_pfxService?.PFXCurrentClubID}");
            set => _kvpStore.SetValue($"{NewClubAddedDialogShownCacheKeyPrefix}_{_pfxService?.PFXCurrentClubID}",value);
        }

        public bool DefaultClubUpdatedDialogShown
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _kvpStore.GetValue<bool>($"{DefaultClubUpdatedDialogShownCacheKeyPrefix}_{_pfxService?.PFXCurrentClubID}");
            set => _kvpStore.SetValue($"{DefaultClubUpdatedDialogShownCacheKeyPrefix}_{_pfxService?.PFXCurrentClubID}", value);
        }
    }
}
