namespace LORVINOR.Core.Models.Purchase
{
    /// <summary>
    /// How starting the app store's purchases went.
    /// </summary>
    public enum InAppPurchaseOperationResult
    {
        Success,
        Error
    }
}
