/*
 * Builds the settings view model's wearable list, with one WearableViewModel for each
 * IWearableSource registered in the app's container. It also declares the plain address, region
 * and language holders the settings screens bind to.
 */
using LORVINOR.Core;
using LORVINOR.Forms.DX.RegionDetection;
using Microsoft.Extensions.DependencyInjection;

namespace LORVINOR.Forms.DX.Settings.ViewModels;

/// <summary>
/// The signed-in member's settings: their wearable sources, addresses and region.
/// </summary>
public partial class DXSettingsViewModel
{
    public DXSettingsViewModel()
    {
        // The dialog service is read once into a local that every wearable's view model shares.
        var dialogService = DialogService;
        // Sources come in the container's registration order. Each view model gets
        // SetDisableAllSource as its callback, and the same objects also go into WearablesSource.
        Wearables = MauiProgram.Services.GetServices<IWearableSource>()
            .Select(source => new WearableViewModel(source, dialogService, SetDisableAllSource)).ToList();
        WearablesSource.AddRange(Wearables);
    }

    public List<WearableViewModel> Wearables { get; }

    public PersonalInfo PersonalInfo { get; } = new();

    public string MailingAddress { get; set; }

    public string ShoppingAddress { get; set; }

    public bool IsRegionChanged { get; set; }

    public DXRegionItemModel SelectedRegion { get; set; }

    public List<PreferredLanguage> PreferredLanguages { get; } = [];

    /// <summary>
    /// Gives the wearable's name when it is enabled, otherwise null.
    /// </summary>
    private static string GetSyncMethod(WearableViewModel wearable) => wearable.Enable ? wearable.Name : null;
}

public class PersonalInfo
{
    public string MailingAddress { get; set; }

    public string ShippingAddress { get; set; }
}

public class PreferredLanguage
{
    public bool IsRegionChanged { get; set; }
}
