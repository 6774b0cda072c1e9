/*
 * Fills a debug list with localized subscription prices and the CTA text for each subscription
 * configuration whenever the page appears. The purchase service and the configuration lookup run
 * one after the other, and their lines are appended to one collection in that order.
 */
using LORVINOR.Core;
using LORVINOR.Core.Purchase;
using LORVINOR.Utilities;
using Microsoft.Extensions.DependencyInjection;
using LORVINOR.Core.Constants;
using LORVINOR.Core.Models.Purchase;
using LORVINOR.Core.Interfaces;
using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Forms.Debug;

public class LocationDebugViewModel : ViewModelBase
{
    public SmartObservableCollection<string> LocationData
    {
        get => _locationData;
        set
        {
            _locationData = value;
            OnPropertyChanged(nameof(LocationData));
        }
    }


    private SmartObservableCollection<string> _locationData = [];


    private readonly IInAppPurchaseService _inAppPurchaseService = PurchaseManagerSingleton.Instance;
    private readonly IPFX _pfx = Resolver.ServiceProvider.GetService<IPFX>();
    private readonly ILocalize _loc = Resolver.ServiceProvider.GetService<ILocalize>();

    public override string TrackingScreenName
    {
        get
        {
            return PageNames.Debug.LocationDebug;
        }
    }

    public override async void PageAppearing()
    {
        // A fresh collection replaces the old one on each appearance, so revisiting the page does
        // not duplicate lines, and the setter notifies the bound list.
        LocationData = new SmartObservableCollection<string>();
        // Prices are skipped only when Startup reports Error; each entry then appears as its key
        // and value joined by a colon.
        if (await _inAppPurchaseService.Startup() != InAppPurchaseOperationResult.Error)
        {
            var res = await _inAppPurchaseService.GetSubscriptionIdAndFees();
            LocationData.Add("Localized subscriptions prices:");
            foreach (var item in res)
            {
                LocationData.Add($"{item.Key}:{item.Value}");
            }
        }

        var result = await _pfx.GetConfigurations();

        if (result.Result != LORVINOR.Core.Constants.PFXResult.Ok)
        {
            LocationData.Add($"Error while getting CTA");
        }

        else
        {
            LocationData.Add($"CTA:");
            foreach (SubscriptionConfiguration item in result.Value)
            {
                // A configuration without MasterDescId is looked up with an empty string rather
                // than null, and each CTA is awaited before the next one.
                string cta = await _loc.GetConfigurationCTA(item.MasterDescId ?? "");
                LocationData.Add($"{cta}");
            }
        }
    }
}
