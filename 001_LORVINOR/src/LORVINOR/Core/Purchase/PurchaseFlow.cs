using Serilog;

namespace LORVINOR.Core.Purchase
{
    /// <summary>
    /// The app's purchases at the app store, as the app goes on with them after the member signs in.
    /// </summary>
    public class PurchaseFlow
    {
        static readonly ILogger logger = Log.ForContext<PurchaseFlow>();

        /// <summary>
        /// Asks the store whether a purchase made before the member signed in was paid; what the store
        /// restores completes it, and nothing is granted while the store has nothing paid.
        /// </summary>
        public async Task CheckPurchaseResult()
        {
            var paid = await BradeNor.DependencyContainer.Resolve<IInAppPurchaseService>().RestorePayment(nameof(CheckPurchaseResult));
            logger.Information(paid ? "The store restored a paid purchase" : "The store has no paid purchase to complete");
        }
    }

    /// <summary>
    /// Purchase flows started and not finished, tried again with the store.
    /// </summary>
    public static class InAppPurchaseServiceHelper
    {
        static readonly ILogger logger = Log.ForContext(typeof(InAppPurchaseServiceHelper));

        /// <summary>
        /// The purchase the member started and did not complete is checked with the store again; it
        /// stays pending while the store has it unpaid.
        /// </summary>
        public static async Task CheckRetryPendingFlows()
        {
            var session = BradeNor.DependencyContainer.Resolve<IUserManager>().UserCurrentSession;
            if (session.IncompleteInAppPurchaseInfo is not { } pending)
                return;
            var paid = await BradeNor.DependencyContainer.Resolve<IInAppPurchaseService>().RestorePayment(nameof(CheckRetryPendingFlows));
            logger.Information("Pending purchase of {Product} {State}", pending.ProductId, paid ? "paid" : "still unpaid");
        }
    }

    /// <summary>
    /// The offers of a recurring payment the member bought, kept on the device.
    /// </summary>
    public class OffersHelper
    {
        const string OrderKey = "offers_recurring_payment_order";
        static readonly OffersHelper s_instance = new();

        public static OffersHelper GetInstance() => s_instance;

        public OffersState State { get; } = new();

        public Task LoadRecurringPaymentOrderDetails(string orderId, CancellationToken cancellationToken)
        {
            State.OrderId = orderId;
            return Task.CompletedTask;
        }

        public Task SaveData()
        {
            Preferences.Set(OrderKey, State.OrderId);
            return Task.CompletedTask;
        }
    }

    public class OffersState
    {
        public string OrderId { get; set; }

        public bool OffersInitialized { get; set; }
    }
}
