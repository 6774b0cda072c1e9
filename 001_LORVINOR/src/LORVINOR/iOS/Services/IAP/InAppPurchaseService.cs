/*
 * Observes the StoreKit payment queue on iOS and turns each transaction update into a purchase
 * outcome. Initialize registers the service as observer of the default queue, and Shutdown removes
 * it. In between, UpdatedTransactions routes failed, purchased and restored transactions to
 * handlers. These log an event where relevant and then pass a PurchaseState to the shared outcome
 * step, TransactionFinished. Restoring ends through the restore callbacks, which complete the
 * pending restore task with whether anything was restored, or with false on error.
 * GetProductResponse wraps a product lookup reply, and TransactionState pairs a product id with
 * the callback awaiting it.
 */
using Foundation;
using StoreKit;
using Newtonsoft.Json;
using LORVINOR.Core.Purchase;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Core.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LORVINOR.iOS.Services.IAP
{
    public partial class InAppPurchaseService : SKPaymentTransactionObserver, IInAppPurchaseService
    {
        /// <summary>
        /// Created on first use. CleanTransactions empties it, and FailAllTransactionStates reports
        /// a failure for each entry.
        /// </summary>
        private readonly Lazy<List<TransactionState>> LazyTransactionStates = new Lazy<List<TransactionState>>(() => new List<TransactionState>());
        private List<TransactionState> TransactionStates => LazyTransactionStates.Value;

        public InAppPurchaseService() { }

        public override void RestoreCompletedTransactionsFinished(SKPaymentQueue queue)
        {
            // TrySetResult does not throw when the restore task has already completed, so a late
            // or repeated callback does no harm. With no restore pending, nothing happens.
            _restoring?.TrySetResult(_restoredAny);
        }

        public override void RestoreCompletedTransactionsFailedWithError(SKPaymentQueue queue, NSError error)
        {
            _restoring?.TrySetResult(false);
        }

        public override void UpdatedTransactions(SKPaymentQueue queue, SKPaymentTransaction[] transactions)
        {
            foreach (var skTransaction in transactions)
            {
                switch (skTransaction.TransactionState)
                {
                    // Deferred and Purchasing are intermediate states, so nothing is reported and
                    // the transaction stays on the queue until StoreKit sends a final state.
                    case SKPaymentTransactionState.Deferred:
                        break;
                    case SKPaymentTransactionState.Failed:
                        Fail(skTransaction);
                        break;
                    case SKPaymentTransactionState.Purchased:
                        Complete(skTransaction);
                        break;
                    case SKPaymentTransactionState.Purchasing:
                        break;
                    case SKPaymentTransactionState.Restored:
                        Restore(skTransaction);
                        break;
                }
            }
        }

        private void TrackTransactionState(SKPaymentTransactionState state)
        {
        }

        /// <summary>
        /// Add an observer to the queue
        /// </summary>
        public void Initialize()
        {
            var queue = SKPaymentQueue.DefaultQueue;
            // Removing first keeps the service from being registered twice when Initialize runs
            // more than once.
            queue.RemoveTransactionObserver(this);
            queue.AddTransactionObserver(this);
        }

        /// <summary>
        /// Remove observer from the queue
        /// </summary>
        public void Shutdown()
        {
            var queue = SKPaymentQueue.DefaultQueue;
            queue.RemoveTransactionObserver(this);
        }

        private void Complete(SKPaymentTransaction transaction)
        {
            AwsEvents.InAppPurchaseCompleted(PlatformStatics.CurrentPlan?.displayName, transaction.TransactionIdentifier);
            _lastTransactionIdentifier = transaction.TransactionIdentifier;
            TransactionFinished(transaction, PurchaseState.Purchased);
        }

        private void Restore(SKPaymentTransaction transaction)
        {
            AwsEvents.InAppPurchaseRestored(transaction.TransactionIdentifier);
            TransactionFinished(transaction, PurchaseState.Restored);
        }


        private void Fail(SKPaymentTransaction transaction)
        {
            // Only the PaymentCancelled error code counts as a cancellation; any other error, or
            // none, is a plain failure.
            var purchaseState = transaction.Error?.Code == (int)SKError.PaymentCancelled
                                                ? PurchaseState.Cancelled : PurchaseState.Failed;
            TransactionFinished(transaction, purchaseState);
        }

        private void TransactionFinished(SKPaymentTransaction transaction, PurchaseState purchaseState)
        {
            // Only failed and purchased transactions are finished here; restored ones stay on the
            // queue.
            if (transaction.TransactionState is SKPaymentTransactionState.Failed or SKPaymentTransactionState.Purchased)
                SKPaymentQueue.DefaultQueue.FinishTransaction(transaction);

            TrackTransactionState(transaction.TransactionState);
            // A cancellation reaches the outcome step as Failed with a cancelTransaction error, so
            // it is told apart by the error rather than the state. Other states pass through with
            // no result.
            if (purchaseState == PurchaseState.Cancelled)
                TransactionFinished(PurchaseState.Failed, PurchaseResult.GetOrCreate("Transaction cancelled").Error(DataError.cancelTransaction));
            else
                TransactionFinished(purchaseState, null);
        }

        private void CleanTransactions()
        {
            // Finishes every transaction still on the queue, whatever its state. The list is
            // copied first because finishing a transaction removes it from the queue.
            SKPaymentQueue.DefaultQueue.Transactions
                          .ToList()
                          .ForEach(SKPaymentQueue.DefaultQueue.FinishTransaction);
            TransactionStates.Clear();
        }

        private void FailAllTransactionStates()
        {
            // Sends one failed outcome per tracked state, each with a new purchaseFailed result;
            // the entries themselves are not removed.
            if (TransactionStates.Count > 0)
                TransactionStates.ForEach(ts => TransactionFinished(PurchaseState.Failed, PurchaseResult.GetOrCreate(DataError.purchaseFailed)));
        }
    }

    public class GetProductResponse
    {
        private readonly SKProduct product;
        private readonly bool success;
        private readonly bool isInvalid;
        private readonly string error;

        /// <summary>
        /// The product itself, if available
        /// </summary>
        public SKProduct Product => product;

        /// <summary>
        /// If success is true, the field Product may be filled
        /// </summary>
        public bool Success => success;

        /// <summary>
        /// If success is true, checks if the product id is not recognized by Apple store.
        /// </summary>
        public bool IsInvalid => isInvalid;

        /// <summary>
        /// if success is false, this field has the error description
        /// </summary>
        public string Error => error;

        public GetProductResponse(NSError error)
        {
            success = false;
            // An error response leaves Product null and IsInvalid false.
            this.error = error.LocalizedDescription;
        }

        public GetProductResponse(SKProductsResponse response, string productId)
        {
            // When any products come back, Single requires exactly one of them to match productId
            // and throws otherwise.
            if (response.Products.Length > 0)
            {
                product = response.Products.Single(p => p.ProductIdentifier == productId);
                success = true;
            }
            else
            {
                // With no products, Success and IsInvalid are both true only when productId is
                // among the invalid identifiers. An id missing from both lists gives false for
                // both, and SingleOrDefault throws if the id is listed twice.
                var invalidProductId = response.InvalidProducts.SingleOrDefault(invalid => invalid == productId);
                success = invalidProductId != null;
                isInvalid = invalidProductId != null;
            }
        }
    }

    /// <summary>
    /// Holds a product id and the callback awaiting that product's outcome; both can only be set.
    /// </summary>
    public class TransactionState
    {
        private string productId;
        private Action<PurchaseState, AbstractBffSubscription> callback;

        public string ProductId { set => productId = value; }
        public Action<PurchaseState, AbstractBffSubscription> Callback { set => callback = value; }
    }
}
