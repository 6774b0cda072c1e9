/*
 * Defines '#' as the special symbol for entry masks.
 */
namespace LORVINOR.Forms.DX.CustomControls
{
    public class EntryMaskProcessor
    {
        private const char SpecialSymbol = '#';
    }
}
