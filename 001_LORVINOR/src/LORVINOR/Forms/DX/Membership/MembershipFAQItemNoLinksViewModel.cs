/*
 * An FAQ entry whose body is a single plain description; its NoLink type makes the template
 * selector show it without a link.
 */
using System.Runtime.CompilerServices;
namespace LORVINOR.Forms.DX.Membership;
using LORVINOR.Forms.DX;

public class MembershipFAQItemNoLinksViewModel : MembershipFAQItemViewModel
{
    private string _description;

    public string Description
    {
        get => _description;
        set => SetProperty(ref _description, value);
    }

    public override MembershipFAQItemType Type => MembershipFAQItemType.NoLink;
}
