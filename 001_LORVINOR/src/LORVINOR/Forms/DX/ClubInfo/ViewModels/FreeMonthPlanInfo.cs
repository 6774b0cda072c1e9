/*
 * Builds the free-month label for a plan card: text is produced only for black card plans with a
 * positive free-month count whose club passes PeakFreeMonth, and IsFreeMonthTreatmentVisible is
 * true only when text was produced.
 */
using LORVINOR.Core;

namespace LORVINOR.Forms.DX.ClubInfo.ViewModels;

public partial class FreeMonthPlanInfo
{
    #region Public Properties
    public string Text { get; }

    public bool IsPromoOffer { get; }

    public bool IsFreeMonthTreatmentVisible { get; }
    #endregion

    public FreeMonthPlanInfo(IFeatureAvailability featureAvailability, IAppConfiguration appConfiguration, string pfxClubId, int freeMonthCount, bool isBlackCard, bool isPromoOffer, Color separatorColor, Color secondaryTextColor)
    {
        IsPromoOffer = isPromoOffer;

        if (isBlackCard && freeMonthCount > 0 && featureAvailability.PeakFreeMonth(pfxClubId))
        {
            var promoPhrase = appConfiguration.Culture.Localise("Membership_FreeMonth_Promo");
            var freePhrase = appConfiguration.Culture.Localise("BestValue_FreeMonth");

            // An int plus a string concatenates, so a count of 2 on a promo offer formats "2 "
            // followed by the promo phrase, and 2 on a non-promo offer formats just "2".
            Text = string.Format(freePhrase, freeMonthCount + (IsPromoOffer ? $" {promoPhrase}" : string.Empty));
        }

        IsFreeMonthTreatmentVisible = !string.IsNullOrEmpty(Text);
    }
}
