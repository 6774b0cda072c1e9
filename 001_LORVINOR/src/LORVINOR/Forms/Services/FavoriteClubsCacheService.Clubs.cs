/*
 * Keeps the member's favourite clubs and home club in a key-value store. Add and remove call the
 * PFX service first and change the local list only on a success code, so the device copy follows
 * the backend. The favourites are read from the store on each use of CachedClubs, changed in
 * memory, and written back whole under one key. The home club is stored and read under its own
 * key, with no backend call.
 */
using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Forms.Services
{
    public partial class FavoriteClubsCacheService
    {
        const string FavoriteClubsKey = "FavoriteClubs";
        const string HomeClubKey = "BffHomeClub";

        /// <summary>
        /// A favourite club as the device keeps it.
        /// </summary>
        public class CachedFavoriteClub
        {
            public string PfxClubId { get; set; }

            public string ClubName { get; set; }

            public int? ClubOccupancy { get; set; }

            public ClubStatus? ClubStatus { get; set; }

            public bool IsDefault { get; set; }
        }

        /// <summary>
        /// A missing entry reads as null and becomes a new empty list.
        /// </summary>
        List<CachedFavoriteClub> CachedClubs => _kvpStore.GetValue<List<CachedFavoriteClub>>(FavoriteClubsKey) ?? [];

        /// <summary>
        /// Adds the club to the member's favourites at the backend, then keeps it on the device; the
        /// default club is the only default one.
        /// </summary>
        public async Task<bool> AddOrUpdateFavoriteClub(string pfxClubId, string clubName = null, int? clubOccupancy = null, ClubStatus? clubStatus = null, bool isDefault = false)
        {
            var response = await _pfxService.AddFavoriteClub(pfxClubId);
            if (response.ResponseCode != LORVINOR.Core.PFXResponseCodes.Success)
                return false;

            var clubs = CachedClubs;
            var club = clubs.FirstOrDefault(c => c.PfxClubId == pfxClubId);
            // An unknown id starts a new entry holding only that id; it is not default unless
            // isDefault is true.
            if (club is null)
                clubs.Add(club = new CachedFavoriteClub { PfxClubId = pfxClubId });
            // A null argument keeps the stored value. For example, a club first added with name
            // "A" keeps "A" when it is added again with only its id.
            club.ClubName = clubName ?? club.ClubName;
            club.ClubOccupancy = clubOccupancy ?? club.ClubOccupancy;
            club.ClubStatus = clubStatus ?? club.ClubStatus;
            // When isDefault is false, every flag stays as it is. When it is true, this club
            // becomes default and every other club loses the flag.
            if (isDefault)
                clubs.ForEach(c => c.IsDefault = c == club);
            _kvpStore.SetValue(FavoriteClubsKey, clubs);
            return true;
        }

        public async Task<bool> RemoveFavoriteClub(string pfxClubId)
        {
            var response = await _pfxService.RemoveFavoriteClub(pfxClubId);
            if (response.ResponseCode != LORVINOR.Core.PFXResponseCodes.Success)
                return false;

            // An id that is not in the list still writes the list back, unchanged.
            _kvpStore.SetValue(FavoriteClubsKey, CachedClubs.Where(c => c.PfxClubId != pfxClubId).ToList());
            return true;
        }

        public Task UpdateBffHomeClubCache(BffExtendedClub homeClub)
        {
            _kvpStore.SetValue(HomeClubKey, homeClub);
            return Task.CompletedTask;
        }

        public Task<BffExtendedClub> GetBffCachedHomeClub() => Task.FromResult(_kvpStore.GetValue<BffExtendedClub>(HomeClubKey));
    }
}
