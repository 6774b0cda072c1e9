namespace LORVINOR.Forms.DX.Perks;

/// <summary>
/// The perks pages' texts that the app's string resources don't hold.
/// </summary>
internal static class i18n
{
    internal static string Perks_View_Details_Disclaimer => "Perks view details disclaimer";
}
