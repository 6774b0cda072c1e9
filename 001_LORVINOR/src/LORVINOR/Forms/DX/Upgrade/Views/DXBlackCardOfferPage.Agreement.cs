using LORVINOR.Core;

namespace LORVINOR.Forms.DX.Upgrade.Views;

public partial class DXBlackCardOfferPage
{
    /// <summary>
    /// The member's preferences: their country.
    /// </summary>
    private static IFeatureAvailability preferenceServices => ServiceLocator.GetRequiredService<IFeatureAvailability>();
}
