using LORVINOR.Forms.DX.Perks.Views.Landing;

namespace LORVINOR.Forms.DX.Perks.Pages;

/// <summary>
/// Every perk: the perks page opened on the explore-all category.
/// </summary>
public class PerkCategoryPage : PerksPage
{
}
