using LORVINOR.Core;
using LORVINOR.Forms.DX.Perks.Views;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Models.Perks;
using MonkeyCache;
using Serilog;
using BradeNor;

namespace LORVINOR.Forms
{
    public partial interface IPerksService
    {
        /// <summary>
        /// The perks in the partners' order, kept in the cache for an hour.
        /// </summary>
        Task<List<OrderedPerk>> GetPerks();

        Task<List<BffPerkCategory>> GetCategories();

        /// <summary>
        /// The perk as the backend gives it to the member now (with its promo code where they may
        /// redeem it); null when it is no longer offered.
        /// </summary>
        Task<BffPerk> GetPerk(string perkId);

        /// <summary>
        /// Opens the perk's details as the backend gives them now; a perk no longer offered says so.
        /// </summary>
        Task<bool> OpenPerkAsync(string perkId);

        /// <summary>
        /// The perks the member's home features, loaded anew from the backend when asked.
        /// </summary>
        Task<List<OrderedPerk>> GetUserPerks(object caller, bool reload);
    }

    /// <summary>
    /// The perks from the backend.
    /// </summary>
    public partial class PerksService
    {
        static readonly TimeSpan CacheTime = TimeSpan.FromHours(1);
        internal static List<BffPerkCategory> Categories { get; private set; }

        /// <summary>
        /// How many perks the member was offered when they were last loaded.
        /// </summary>
        internal static int OfferedCount { get; private set; }

        /// <summary>
        /// The featured perks' carousel reports each move of its cards (their translation).
        /// </summary>
        public static event EventHandler<double> PerksCardProcessorChange;

        public async Task<List<OrderedPerk>> GetPerks()
        {
            var perks = Barrel.Current.IsExpired(nameof(PerksService)) ? null : Barrel.Current.Get<List<BffPerk>>(nameof(PerksService));
            if (perks is null)
            {
                var response = await _pfxService.GetPerks();
                if (!response.HasValue)
                {
                    Log.Warning("Perks could not be loaded: {Error}", response.ExtendedData);
                    return [];
                }
                perks = response.Response;
                Barrel.Current.Add(nameof(PerksService), perks, CacheTime);
            }
            OfferedCount = perks.Count;
            return perks.Select(p => new OrderedPerk { Perk = new Perk(p) }).ToList();
        }

        public async Task<List<BffPerkCategory>> GetCategories()
        {
            if (Categories is not null)
                return Categories;
            var response = await _pfxService.GetPerkCategories();
            if (!response.HasValue)
                return [];
            return Categories = response.Response;
        }

        public async Task<BffPerk> GetPerk(string perkId)
        {
            var response = await _pfxService.GetPerk(perkId);
            if (!response.HasValue)
                Log.Warning("Perk {PerkId} could not be loaded: {Error}", perkId, response.ExtendedData);
            return response.Response;
        }

        public async Task<List<OrderedPerk>> GetFeaturedPerks() =>
            (await GetPerks()).Where(p => p.Perk.Item.IsFeatured).ToList();

        public Task<List<OrderedPerk>> GetUserPerks(object caller, bool reload)
        {
            if (reload)
                Barrel.Current.Empty(nameof(PerksService));
            return GetFeaturedPerks();
        }

        public Task ClearCacheIfNeeded()
        {
            if (Barrel.Current.IsExpired(nameof(PerksService)))
                Barrel.Current.Empty(nameof(PerksService));
            return Task.CompletedTask;
        }

        public async Task<bool> HasNewPerks() => (await GetPerks()).Any(p => p.Perk.IsNew);

        /// <summary>
        /// A link to a perk (its id last in the link) opens the perk's details.
        /// </summary>
        public async Task<bool> HandleHomePerkLink(LinkIntent data)
        {
            var perkId = data?.RawData?.TrimEnd('/').Split('/').LastOrDefault();
            return !string.IsNullOrEmpty(perkId) && await OpenPerkAsync(perkId);
        }

        public async Task<bool> OpenPerkAsync(string perkId)
        {
            var response = await _pfxService.GetPerk(perkId);
            if (!response.HasValue)
            {
                await DependencyContainer.Resolve<IDialogService>().ShowAlertAsync(null, response.ExtendedData,
                    BradeNor.Resources.Strings.General_OkText, false, this);
                return false;
            }
            await _navigationService.PushOnCurrent(PerkDetailsPage.Create(response.Response));
            return true;
        }
    }
}
