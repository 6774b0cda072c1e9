/*
 * Drives the iOS in-app purchase service through StoreKit's default payment queue and checks what
 * it reports. Start subscribes a recorder to SubscriptionFinished before calling Initialize, so
 * every finished purchase is added to the returned list as its state and plan. Each test then
 * purchases, shuts the service down, and asserts on that list, the receipt and the queue.
 */
using LORVINOR.Core.Purchase;
using LORVINOR.iOS.Services.IAP;
using LORVINOR.Models.DTO.PFX.MobileService;
using StoreKit;

namespace LORVINOR.Tests;

/// <summary>
/// Buying a subscription through the app store: unpaid unless the test itself has the store take payments.
/// </summary>
public class InAppPurchaseTests
{
    /// <summary>
    /// A concrete subscription type, so the tests can build plans with object initializers.
    /// </summary>
    class Plan : AbstractBffSubscription;

    static (InAppPurchaseService Service, List<(PurchaseState, AbstractBffSubscription)> Finished) Start()
    {
        var service = new InAppPurchaseService();
        var finished = new List<(PurchaseState, AbstractBffSubscription)>();
        service.SubscriptionFinished += (state, plan) => finished.Add((state, plan));
        service.Initialize();
        return (service, finished);
    }

    [Fact]
    public void A_purchase_the_store_does_not_take_fails_and_leaves_no_receipt()
    {
        var (service, finished) = Start();
        var plan = new Plan { productId = "digital.monthly", displayName = "Digital" };

        service.Purchase(plan);
        service.Shutdown();

        Assert.Equal([(PurchaseState.Failed, (AbstractBffSubscription)plan)], finished);
        Assert.Null(service.GetCurrentTransactionReceipt());
        Assert.Empty(SKPaymentQueue.DefaultQueue.Transactions);
    }

    [Fact]
    public void A_purchase_the_store_takes_completes_with_its_receipt()
    {
        var (service, finished) = Start();
        // The default queue is shared by every test, so the finally resets it and no other test
        // sees payments taken.
        SKPaymentQueue.DefaultQueue.ApprovesPayments = true;
        try
        {
            service.Purchase(new Plan { productId = "digital.monthly", displayName = "Digital" });
        }
        finally
        {
            SKPaymentQueue.DefaultQueue.ApprovesPayments = false;
            service.Shutdown();
        }

        Assert.Equal(PurchaseState.Purchased, Assert.Single(finished).Item1);
        Assert.NotNull(service.GetCurrentTransactionReceipt());
    }
}
