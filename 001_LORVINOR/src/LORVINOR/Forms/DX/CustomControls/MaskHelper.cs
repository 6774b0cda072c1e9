namespace LORVINOR.Forms.DX.CustomControls;

/// <summary>
/// Formats an entry's text with a mask, in which each X stands for one character typed and
/// every other character is written as it is.
/// </summary>
public static class MaskHelper
{
    /// <summary>
    /// The mask of the mode; the given mask where the mode has none of its own.
    /// </summary>
    public static string GetMaskForModes(MaskMode mode, DXEntry entry, string mask) => mode switch
    {
        MaskMode.CreditCardDate => "XX/XX",
        MaskMode.CreditCardNumber => "XXXX XXXX XXXX XXXX",
        MaskMode.PhoneNumber => "(XXX) XXX-XXXX",
        MaskMode.ZipCode => "XXXXX",
        _ => mask,
    };

    /// <summary>
    /// The text typed (its digits only, where asked) laid into the mask, as far as it goes.
    /// </summary>
    public static string PerformMask(DXEntry entry, string mode, string mask, string text, bool isDigitsOnly)
    {
        if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(mask))
            return text;
        var typed = new string(text.Where(c => isDigitsOnly ? char.IsDigit(c) : char.IsLetterOrDigit(c)).ToArray());
        var masked = new System.Text.StringBuilder();
        var next = 0;
        foreach (var c in mask)
        {
            if (next == typed.Length)
                break;
            masked.Append(c == 'X' ? typed[next++] : c);
        }
        return masked.ToString();
    }

    /// <summary>
    /// Writes the masked text back into the entry where it differs.
    /// </summary>
    public static void UpdateMaskedText(DXEntry entry, string text, string mask)
    {
        if (entry.Text != text)
            entry.Text = text;
    }
}
