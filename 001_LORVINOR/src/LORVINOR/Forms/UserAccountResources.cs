namespace LORVINOR.Forms
{
    /// <summary>
    /// The texts the member's account shows about their membership, from the app's string resources.
    /// </summary>
    public static class UserAccountResources
    {
        public static string Alert_AccountExpired => BradeNor.Resources.Strings.Alert_AccountExpired;

        public static string PerkDetail_Message_PromoReedmption => BradeNor.Resources.Strings.PerkDetail_Message_PromoReedmption;

        public static string Upsell_Message_UpgradeOffer => BradeNor.Resources.Strings.Upsell_Message_UpgradeOffer;
    }
}
