using LORVINOR.Forms.DX.CustomControls;

namespace LORVINOR.Forms;

/// <summary>
/// Masks an entry's text as ten digits, (XXX) XXX-XXXX, unless it is given another mask.
/// </summary>
public class NumberMask10DigitBehavior : EntryMaskBehaviour
{
}
