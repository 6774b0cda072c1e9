namespace LORVINOR.Forms.ViewModels.PartnerPromotion;

/// <summary>
/// The names the perks' forms give their parts in tracking.
/// </summary>
public static class PerksForms
{
    public const string FilterByTypes = "Types";

    public const string FilterByCategories = "Categories";
}
