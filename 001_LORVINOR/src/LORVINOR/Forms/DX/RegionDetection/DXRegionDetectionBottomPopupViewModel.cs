/*
 * Builds the region picker for a bottom popup. The constructor starts loading the supported
 * countries without awaiting it. When they arrive, it wraps each one in a DXRegionItemModel and
 * preselects the one matching the device's region. SelectHandler keeps at most one item selected
 * and refreshes SaveCommand, which hands the selected country to the close callback.
 */
using System;
using System.Globalization;
using LORVINOR.Core;
using BradeNor;
using System.Windows.Input;
using System.Collections.Generic;
using CommunityToolkit.Mvvm.Input;

namespace LORVINOR.Forms.DX.RegionDetection;

public class DXRegionDetectionBottomPopupViewModel : ViewModelBase
{
    private readonly INativeUIService _nativeService;
    private readonly Action<SupportedCountry> _closeCallback;
    private readonly IDialogService _dialogService;
    private SupportedCountry _autoDetectedCountry;
    private List<DXRegionItemModel> _regions;

    /// <summary>
    /// The countries come from the backend; the one of the device's region starts selected.
    /// </summary>
    public DXRegionDetectionBottomPopupViewModel(Action<SupportedCountry> closeCallback, Action close)
    {
        _closeCallback = closeCallback;
        // Save can run only once the list has loaded and an item is selected, so the First call
        // inside it always finds a match.
        SaveCommand = new RelayCommand(() => _closeCallback(_regions.First(r => r.Selected).Region), () => _regions?.Any(r => r.Selected) == true);
        CloseCommand = new RelayCommand(close);
        SelectCommand = new RelayCommand<DXRegionItemModel>(SelectHandler);
        // Loading runs in the background, so Regions and SupportedCountries stay null until the
        // response arrives.
        _ = RunSafeAsyncTask(LoadSupportedCountries);
    }

    public List<SupportedCountry> SupportedCountries { get; private set; }

    public List<DXRegionItemModel> Regions 
    { get => _regions; set => SetProperty(ref _regions, value); }

    public ICommand SaveCommand { get; private set; }
    public ICommand CloseCommand { get; private set; }
    public ICommand SelectCommand { get; private set; }

    private async Task LoadSupportedCountries()
    {
        var response = await DependencyContainer.Resolve<IPFX>().GetSupportedCountries();
        SupportedCountries = response.Response ?? new List<SupportedCountry>();
        // The match compares country codes with the device region's two-letter ISO name. For
        // example, a device set to "DE" preselects the country whose CountryCode is "DE".
        _autoDetectedCountry = SupportedCountries.FirstOrDefault(c => c.CountryCode == RegionInfo.CurrentRegion.TwoLetterISORegionName);
        Regions = SupportedCountries.Select(c => new DXRegionItemModel(c)).ToList();
        // If no country matches, every item ends up unselected and Save stays disabled.
        SelectHandler(_regions.FirstOrDefault(r => r.Region.CountryCode == _autoDetectedCountry?.CountryCode));
    }

    private void SelectHandler(DXRegionItemModel arg)
    {
        // Passing null clears the selection. Selecting an item deselects all the others.
        _regions.ForEach(r => r.Selected = (r == arg));
        (SaveCommand as IRelayCommand)?.NotifyCanExecuteChanged();
    }
}
