/*
 * Tags fields with title and message resource ids, an inclusive check-in count range and a
 * celebration card type.
 */
namespace LORVINOR.Forms.DX.MyJourney;

[AttributeUsage(AttributeTargets.Field)]
public class DXCheckInCountAttribute : Attribute
{
    public string? TitleResourceId { set; get; }

    public string? MessageResourceId { set; get; }

    public int MinCount { set; get; }

    public int MaxCount { set; get; }

    public DXCelebrationCardType CardType { set; get; }
}
