/*
 * Decides keytag behaviour for the current user from marketing programs and club data, resolving
 * its dependencies from the container when constructed. IsUserGuestKeytagFirst drops programs
 * whose club has keytags disabled and programs not default for the user, then applies the
 * guest-keytag and day-pass rules. RemoveKeytagJWEFromKeyChain clears legacy keychain storage when
 * cached credentials exist.
 */
using System.Linq;
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.Models.DTO.PFX.MobileService;
using System.Collections.Generic;
using System.Threading.Tasks;
using System;
using BradeNor;
using LORVINOR.Forms.Services;

namespace LORVINOR.Forms.Services
{
	public partial class KeytagService : IKeytagService
    {
        private IUserManager _userManager;
        private IPFX _pfxService;
        private IDayPassCheckerService _dayPassCheckerService;

		public KeytagService()
		{
            _userManager = DependencyContainer.Resolve<IUserManager>();
            _pfxService = DependencyContainer.Resolve<IPFX>();
            _dayPassCheckerService = DependencyContainer.Resolve<IDayPassCheckerService>();
		}

        #region Legacy iOS Keytag Methods

        public async Task<bool> RemoveKeytagJWEFromKeyChain(string mCustomerId)
        {
            // Returns true whether or not anything was removed; the removal runs on a thread-pool
            // thread.
            Tuple<string, string> credentials = GetCredentialsFromCache(mCustomerId);
            if (credentials != null && !string.IsNullOrEmpty(credentials.Item1))
            {
                await Task.Run(() => LegacySecureStorage.RemoveAll());
                return true;
            }
            else
            {
                return true;
            }
        }

        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public async Task<bool> IsUserGuestKeytagFirst(bool guestKeytagFirst, bool dayPassFirst)
        {
            // Copies the list so that removing items below leaves the user manager's list
            // untouched. A null source gives an empty list.
            var pfs = new List<MarketingProgramSettingObject>(_userManager.MarketingProgramSettingObjects ?? Enumerable.Empty<MarketingProgramSettingObject>());

            var excludedPfx = new List<BffExtendedClub>();
            // Iterates over a snapshot because pfs shrinks inside the loop.
            foreach (var mp in (pfs ?? new List<MarketingProgramSettingObject>()).ToList())
            {
                // Programs whose club ID is not an integer are kept. Clubs that come back null are
                // kept.
                if (!int.TryParse(mp?.PfxClubId, out var clubId)) continue;
                var club = await _pfxService.GetClubById(clubId)
                    .ConfigureAwait(true);
                if (club is not {IsKeytagEnabled: false}) continue;
                excludedPfx.Add(club);
                // Every program with this club ID is removed, not only the current one.
                pfs.RemoveAll(x => x is {PfxClubId: { }} && x.PfxClubId == mp.PfxClubId);
            }

            // This also removes null entries, so later lookups see only non-null default programs.
            pfs.RemoveAll(mp => mp is not {IsProgramDefaultForUser: true});
            // Evaluated lazily, when Any runs below.
            var esobs = pfs.Where(x => x is { MarketingProgramName: not MobileAppParameterNames.MembershipPrefix});

            if (guestKeytagFirst)
            {

                if (_dayPassCheckerService.IsDayPassRedeemEnabled)
                {
                    var gkmp = pfs?.FirstOrDefault(g => g is null or {
                        MarketingProgramName: MobileAppParameterNames.DayPassPrefix }
                        or {MarketingProgramName: MobileAppParameterNames.DPNoOverlapPrefix});

                    // Reads as: no day-pass program, or the current club is one of the excluded
                    // keytag-disabled clubs.
                    if (gkmp is null || excludedPfx is {Count : > 0} && excludedPfx.Exists(x => x.ClubID == _pfxService.PFXCurrentClubID))
                        return false;
                }
                else
                {
                    if (!esobs.Any()) return false;
                }

            }

            // Example: guestKeytagFirst false and dayPassFirst true with no day-pass, DP
            // no-overlap or guest-keytag program returns true; with one present it returns false.
            var result = guestKeytagFirst;
            if (dayPassFirst)
            {
                var dp = pfs.FirstOrDefault(mp => mp is
                {
                    MarketingProgramName: MobileAppParameterNames.DayPassPrefix
                    or MobileAppParameterNames.DPNoOverlapPrefix or MobileAppParameterNames.GuestKeyTagPrefix
                });

                if (dp is null)
                    return true;
            }

            return result;
        }
    }
}
