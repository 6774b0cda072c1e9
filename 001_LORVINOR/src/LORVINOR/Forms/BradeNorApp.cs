namespace LORVINOR.Forms;

/// <summary>
/// What the app keeps of a join flow while it runs: the club the visitor joins or pre-registers at.
/// </summary>
public static class BradeNorApp
{
    public static string APP_PFX_CLUB_ID { get; set; }

    public static string APP_DX_PFX_CLUB_ID { get; set; }

    /// <summary>
    /// The perk event of the offers a promo code typed in the app adds.
    /// </summary>
    public const string APP_PROMO_CODE_PERK_EVENT_ID = "app-promo-code";
}
