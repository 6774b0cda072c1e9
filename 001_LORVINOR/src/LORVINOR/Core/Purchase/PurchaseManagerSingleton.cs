using LORVINOR.Core.Models.Purchase;

namespace LORVINOR.Core.Purchase
{
    /// <summary>
    /// The app's one purchase service.
    /// </summary>
    public static class PurchaseManagerSingleton
    {
        public static IInAppPurchaseService Instance => BradeNor.DependencyContainer.Resolve<IInAppPurchaseService>();
    }

    public partial interface IInAppPurchaseService
    {
        /// <summary>
        /// Starts the app store's purchases; an error when the device can't make payments.
        /// </summary>
        Task<InAppPurchaseOperationResult> Startup();

        /// <summary>
        /// The fee of each subscription the member is offered, by its product id.
        /// </summary>
        Task<Dictionary<string, string>> GetSubscriptionIdAndFees();
    }
}
