using LORVINOR.Core;

namespace LORVINOR.Forms.DX.Upgrade.Views.Selectors;

public partial class AmenityFootnoteSelector
{
    /// <summary>
    /// A member in Mexico reads the footnotes in the Mexican template, anyone else in the standard one.
    /// </summary>
    protected override DataTemplate OnSelectTemplate(object item, BindableObject container) =>
        BradeNor.DependencyContainer.Resolve<IFeatureAvailability>().CountryCode == "MX" ? _mexicanTemplate : _standartTemplate;
}
