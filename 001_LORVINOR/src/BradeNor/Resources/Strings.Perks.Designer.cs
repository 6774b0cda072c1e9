namespace BradeNor.Resources {
    // The perks' strings, over Strings.resx.
    internal partial class Strings {

        internal static string Alert_AccountExpired => ResourceManager.GetString("Alert_AccountExpired", resourceCulture);

        internal static string PerkDetail_Message_PromoReedmption => ResourceManager.GetString("PerkDetail_Message_PromoReedmption", resourceCulture);

        internal static string Upsell_Message_UpgradeOffer => ResourceManager.GetString("Upsell_Message_UpgradeOffer", resourceCulture);

        internal static string Perks_NoPerksAvailable => ResourceManager.GetString("Perks_NoPerksAvailable", resourceCulture);

        internal static string Perks_Resubscribe => ResourceManager.GetString("Perks_Resubscribe", resourceCulture);

        internal static string ShowAll => ResourceManager.GetString("ShowAll", resourceCulture);

        internal static string Filtering_Sort_Selected => ResourceManager.GetString("Filtering_Sort_Selected", resourceCulture);

        internal static string Filtering_SortCaption_Points => ResourceManager.GetString("Filtering_SortCaption_Points", resourceCulture);

        internal static string Filtering_SortCaption_Starts => ResourceManager.GetString("Filtering_SortCaption_Starts", resourceCulture);

        internal static string Filtering_SortCaption_New => ResourceManager.GetString("Filtering_SortCaption_New", resourceCulture);
    }
}
