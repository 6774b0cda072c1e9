/*
 * Startup runs Initialize first and then reports Success only when StoreKit's
 * SKPaymentQueue.CanMakePayments allows payments on the device, and Error otherwise.
 * GetSubscriptionIdAndFees maps each MilaBex offer's ProductId to its monthly fee with two
 * decimals and a dot, so 9.9 gives "9.90". Null offers give an empty dictionary, and a repeated
 * ProductId makes ToDictionary throw.
 */
using System.Globalization;
using LORVINOR.Core;
using LORVINOR.Core.Models.Purchase;
using LORVINOR.Models.DTO.PFX.MobileService;
using StoreKit;

namespace LORVINOR.iOS.Services.IAP
{
    public partial class InAppPurchaseService
    {
        public Task<InAppPurchaseOperationResult> Startup()
        {
            Initialize();
            return Task.FromResult(SKPaymentQueue.CanMakePayments ? InAppPurchaseOperationResult.Success : InAppPurchaseOperationResult.Error);
        }

        public async Task<Dictionary<string, string>> GetSubscriptionIdAndFees()
        {
            var response = await BradeNor.DependencyContainer.Resolve<IPFX>().MobileService.GetSubscriptionConfiguration(SubscriptionProductType.MilaBex);
            return (response.Response?.Offers ?? []).ToDictionary(o => o.ProductId, o => o.MonthlyFee.ToString("0.00", CultureInfo.InvariantCulture));
        }
    }
}
