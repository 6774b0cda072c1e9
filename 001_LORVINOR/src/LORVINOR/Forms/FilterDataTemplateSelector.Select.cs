namespace LORVINOR.Forms
{
    public partial class FilterDataTemplateSelector
    {
        /// <summary>
        /// A duration or trainer filter has its own template; another filter with an icon the icon
        /// chips, the rest plain chips.
        /// </summary>
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container) => item switch
        {
            HugeFilterChipViewModel { FiltersGroupType: GroupType.TotalDuration } => durationChipsTemplate,
            HugeFilterChipViewModel { FiltersGroupType: GroupType.Trainer } => trainerTemplate,
            HugeFilterChipViewModel { Icon: { Length: > 0 } } => iconFilterChipsTemplate,
            _ => filterChipsTemplate,
        };
    }
}
