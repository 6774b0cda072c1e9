using LORVINOR.Models.DTO.PFX.MobileService;
using Serilog;

namespace LORVINOR.Core.Purchase
{
    /// <summary>
    /// Buying and restoring subscriptions through the device's app store. A purchase ends in
    /// SubscriptionFinished with its state and the plan bought.
    /// </summary>
    public interface IInAppPurchaseService
    {
        event Action<PurchaseState, AbstractBffSubscription> SubscriptionFinished;

        /// <summary>
        /// A purchase besides the member's subscription (an add-on) ended.
        /// </summary>
        event Action<PurchaseState, AbstractBffSubscription> SupplementaryPurchaseFinished;

        void Initialize();

        void Shutdown();

        void Purchase(AbstractBffSubscription subscription);

        /// <summary>
        /// Restores what the member bought before; true when a subscription came back.
        /// </summary>
        Task<bool> RestorePayment(string clickMapKey);

        /// <summary>
        /// The store's proof of the last purchase, for the backend to create the membership from.
        /// </summary>
        string GetCurrentTransactionReceipt();
    }

    public enum PurchaseState
    {
        Unknown,
        Purchased,
        Restored,
        Cancelled,
        Failed,
        Success,
        Complete,
        Aborted,
        Verify,
        Error,
        Restore
    }

    public enum DataError
    {
        cancelTransaction,
        purchaseFailed
    }

    /// <summary>
    /// Why a purchase ended as it did.
    /// </summary>
    public class PurchaseResult
    {
        PurchaseResult(string message, DataError? dataError)
        {
            Message = message;
            DataError = dataError;
        }

        public string Message { get; }

        public DataError? DataError { get; private set; }

        public static PurchaseResult GetOrCreate(string message) => new(message, null);

        public static PurchaseResult GetOrCreate(DataError dataError) => new(dataError.ToString(), dataError);

        public PurchaseResult Error(DataError dataError)
        {
            DataError = dataError;
            return this;
        }
    }

    /// <summary>
    /// The plan being bought.
    /// </summary>
    public static class PlatformStatics
    {
        public static AbstractBffSubscription CurrentPlan { get; set; }
    }

    /// <summary>
    /// Purchase events for the analytics backend.
    /// </summary>
    public static class AwsEvents
    {
        public static void InAppPurchaseCompleted(string planName, string transactionId) =>
            Log.Information("In-app purchase completed: {Plan} {TransactionId}", planName, transactionId);

        public static void InAppPurchaseRestored(string transactionId) =>
            Log.Information("In-app purchase restored: {TransactionId}", transactionId);
    }
}
