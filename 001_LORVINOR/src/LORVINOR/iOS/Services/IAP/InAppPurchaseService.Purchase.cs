using LORVINOR.Core.Purchase;
using LORVINOR.Models.DTO.PFX.MobileService;
using Serilog;
using StoreKit;

namespace LORVINOR.iOS.Services.IAP
{
    public partial class InAppPurchaseService
    {
        TaskCompletionSource<bool> _restoring;
        bool _restoredAny;
        string _lastTransactionIdentifier;

        public event Action<PurchaseState, AbstractBffSubscription> SubscriptionFinished;

        public event Action<PurchaseState, AbstractBffSubscription> SupplementaryPurchaseFinished;

        /// <summary>
        /// Why the last purchase ended as it did; null when it went through.
        /// </summary>
        public PurchaseResult LastResult { get; private set; }

        /// <summary>
        /// Asks the store for the plan's product; the queue reports how it ended.
        /// </summary>
        public void Purchase(AbstractBffSubscription subscription)
        {
            PlatformStatics.CurrentPlan = subscription;
            TransactionStates.Add(new TransactionState { ProductId = subscription.productId });
            SKPaymentQueue.DefaultQueue.AddPayment(SKPayment.CreateFrom(new SKProduct(subscription.productId)));
        }

        public Task<bool> RestorePayment(string clickMapKey)
        {
            Log.ForContext<InAppPurchaseService>().Information("Restoring purchases from {ClickMapKey}", clickMapKey);
            _restoredAny = false;
            _restoring = new TaskCompletionSource<bool>();
            SKPaymentQueue.DefaultQueue.RestoreCompletedTransactions();
            return _restoring.Task;
        }

        public string GetCurrentTransactionReceipt() => _lastTransactionIdentifier;

        /// <summary>
        /// A finished transaction ends the pending purchase and tells the app how it ended.
        /// </summary>
        void TransactionFinished(PurchaseState purchaseState, PurchaseResult result)
        {
            LastResult = result;
            _restoredAny |= purchaseState == PurchaseState.Restored;
            TransactionStates.Clear();
            SubscriptionFinished?.Invoke(purchaseState, PlatformStatics.CurrentPlan);
        }
    }
}
