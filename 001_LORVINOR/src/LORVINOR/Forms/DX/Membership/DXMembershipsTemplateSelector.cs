using LORVINOR.Forms.DX.ClubInfo.ViewModels;

namespace LORVINOR.Forms.DX.Membership;

/// <summary>
/// The template of a row of the plans list: a plan, the comparison, the header; the questions show none.
/// </summary>
public class DXMembershipsTemplateSelector : DataTemplateSelector
{
    public DataTemplate OfferTemplate { get; set; }
    public DataTemplate CompareTemplate { get; set; }
    public DataTemplate HeaderTemplate { get; set; }

    static readonly DataTemplate Empty = new(() => new ContentView());

    protected override DataTemplate OnSelectTemplate(object item, BindableObject container) => item switch
    {
        DXMembershipOfferViewModel => OfferTemplate,
        DXCompareMembershipPlans => CompareTemplate,
        DXMembershipsHeaderViewModel => HeaderTemplate,
        _ => Empty
    };
}
