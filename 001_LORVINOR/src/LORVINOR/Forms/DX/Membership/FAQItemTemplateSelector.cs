using Microsoft.Maui.Controls;

namespace LORVINOR.Forms.DX.Membership;

public class FAQItemTemplateSelector : DataTemplateSelector
{
    public DataTemplate NoLinkTemplate { get; set; }

    public DataTemplate LinkTemplate { get; set; }

    /// <summary>
    /// Any item that is not an FAQ item view model, including null, gets NoLinkTemplate.
    /// </summary>
    protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
    {
        var faqItem = item as MembershipFAQItemViewModel;

        if (faqItem is null)
        {
            return NoLinkTemplate;
        }

        // Only the NoLink type maps to NoLinkTemplate; every other type value gets LinkTemplate.
        return faqItem.Type == MembershipFAQItemType.NoLink ? NoLinkTemplate : LinkTemplate;
    }
}
