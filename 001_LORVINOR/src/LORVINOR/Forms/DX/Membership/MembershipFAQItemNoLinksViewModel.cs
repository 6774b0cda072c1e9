using System.Runtime.CompilerServices;
namespace LORVINOR.Forms.DX.Membership;
using LORVINOR.Forms.DX;

public class MembershipFAQItemNoLinksViewModel : MembershipFAQItemViewModel
{
    private string _description;

    public string Description
    {
        set => _description = value;
    }

    /// <summary>
    /// This getter-only auto-property is never assigned here, so it keeps the enum's default value.
    /// </summary>
    public override MembershipFAQItemType Type { get; }
}
