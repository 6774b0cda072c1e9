/*
 * Perk operations: handling a home link intent, loading featured perks, clearing the cache and
 * checking for new perks, plus a synchronous landing-page notification.
 */
using LORVINOR.Core;
using LORVINOR.Models.Perks;

namespace LORVINOR.Forms;

public partial interface IPerksService
{
    Task<bool> HandleHomePerkLink(LinkIntent data);
    Task<List<OrderedPerk>> GetFeaturedPerks();
    Task ClearCacheIfNeeded();
    Task<bool> HasNewPerks();
    void RaiseLandingPerksPageOpened();
}
