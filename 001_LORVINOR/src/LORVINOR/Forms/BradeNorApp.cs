namespace LORVINOR.Forms;

/// <summary>
/// What the app keeps of a join flow while it runs: the club the visitor joins or pre-registers at.
/// </summary>
public static class BradeNorApp
{
    public static string APP_PFX_CLUB_ID { get; set; }

    public static string APP_DX_PFX_CLUB_ID { get; set; }
}
