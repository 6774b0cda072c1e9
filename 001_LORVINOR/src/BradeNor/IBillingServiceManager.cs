/*
 * Declares billing-alert operations: a list of alert view models, a refresh that takes the
 * validation status with the primary and alternate payment methods, a cancellable check that shows
 * a billing issue popup when needed, and three getters that each pick one payment method out of a
 * list.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using BradeNor.BillingInfo.ViewModels;
using static LORVINOR.Forms.BillingInfo.Models.BillingAlert;

namespace BradeNor
{
    public partial interface IBillingServiceManager
    {
        List<BillingAlertItemViewModel> Alerts { get; }

        Task ShowBillingIssuePopupIfNeeded(bool isOverduePopupShown, CancellationToken cancellationToken);

        void RefreshBillingAlerts(LORVINOR.Models.DTO.PFX.CdeService.PfxValidationStatus validationStatus,
            PaymentMethodItemViewModel primaryPaymentMethod,
            PaymentMethodItemViewModel alternatePaymentMethod);

        LORVINOR.Models.DTO.PFX.CdeService.PaymentMethod GetRecurringPaymentMethod(IEnumerable<LORVINOR.Models.DTO.PFX.CdeService.PaymentMethod> paymentMethods);

        /// <summary>
        /// The backup and in-club lookups are declared to answer null when they find nothing, while
        /// the recurring lookup is declared non-nullable.
        /// </summary>
        LORVINOR.Models.DTO.PFX.CdeService.PaymentMethod? GetBackupPaymentMethod(IEnumerable<LORVINOR.Models.DTO.PFX.CdeService.PaymentMethod> paymentMethods);

        LORVINOR.Models.DTO.PFX.CdeService.PaymentMethod? GetInClubPaymentMethod(IEnumerable<LORVINOR.Models.DTO.PFX.CdeService.PaymentMethod> paymentMethods);
    }
}
