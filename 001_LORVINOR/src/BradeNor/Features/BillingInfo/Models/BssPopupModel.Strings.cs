#nullable enable

using LORVINOR.Forms.BillingInfo.Models;
using BradeNor.Resources;

namespace BradeNor.Features.BillingInfo.Models
{
    public partial class BssPopupModel
    {
        /// <summary>
        /// The popup's texts for the alert: what happened to the member's payment method, and the
        /// buttons to update it or to close the popup.
        /// </summary>
        void PopulateStrings(BillingAlert alert)
        {
            var paymentMethod = Strings.PaymentMethodText.ToLowerInvariant();
            Title = Strings.MyBillingInfoAndBalance;
            Message = alert switch
            {
                BillingAlert.NoAlert => string.Empty,
                BillingAlert.DraftPending => Strings.Billing_AlertDraftPending,
                BillingAlert.PaymentExpired or BillingAlert.RecurringCreditCardExpired or BillingAlert.BackupCreditCardExpired or BillingAlert.InClubCreditCardExpired =>
                    string.Format(Strings.Billing_AlertExpired_Template, paymentMethod),
                _ => string.Format(Strings.Billing_AlertProblem_Template, paymentMethod)
            };
            PrimaryButton = Strings.UpdateBillingInfo;
            SecondaryButton = Strings.OK;
        }
    }
}
