namespace LORVINOR.Forms.DX.Perks.Popups;

/// <summary>
/// The popup telling the member that the perk's promo code is on the clipboard.
/// </summary>
public class PerkCodeCopiedPopupPageViewModel
{
    public string Message => BradeNor.Resources.Strings.Perks_CopiedText;
}
