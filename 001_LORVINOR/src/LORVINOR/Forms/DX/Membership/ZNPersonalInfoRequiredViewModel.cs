/*
 * Backs the Mexico personal info form, with INE and CURP entries, a state picker and address
 * autocomplete fed from Mapbox places in Addresses. Typing in the first address line is throttled
 * into AddressTextChangedInternal, which keeps the selected place in step with the typed text and
 * sets IsAutofillActive. Picking a suggestion strips an apartment suffix and fills the city, zip
 * code and state. The back command compares five saved initial values against the form to decide
 * whether to ask before discarding changes. Every command is created in Init, so none is set until
 * Init is called.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using LORVINOR.Core;
using LORVINOR.Forms.DX.PersonalDetails.PersonalInfoRequired;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Dispatching;
using LORVINOR.Models;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Utilities;
using BradeNor;
using System.Threading.Tasks;
using System.Linq;
using LORVINOR.Core.ViewData;
using LORVINOR.DTO;

namespace LORVINOR.Forms.DX.Membership;

public partial class ZNPersonalInfoRequiredViewModel : BasePersonalInfoRequiredViewModel
{
    private bool _isAutofillActive;
    private MapboxPlace _selectedPlace;
    private readonly BffMultipleOffer _offer;
    private readonly BffExtendedClub _club;
    private readonly IDeviceService _deviceService;
    private readonly IDialogService _dialogService;
    private readonly IKeyboardHelperService _keyboardHelper;
    private readonly IPFX _pfxService;
    private readonly IMapboxService _mapboxService;
    /// <summary>
    /// States looked up by abbreviation when an address is picked. The matching name is then
    /// searched in the state picker's items.
    /// </summary>
    private readonly List<MexicoState?> _states;
    private readonly List<string> _initialValues;
    /// <summary>
    /// Set by the discard button, after which the back command does nothing.
    /// </summary>
    private bool _isDiscarded;

    private static readonly int _searchThrottleInterval;
    private readonly TaskThrottler _searchThrottler;
    private string _dateCulture;
    private DXEntryWithErrorViewModel<string> _ineViewModel;
    private DXEntryWithErrorViewModel<string> _curpViewModel;
    private SmartObservableCollection<MapboxPlace> _addresses;
    private string _birthDatePlaceholder;
    
    public string DateCulture { get => _dateCulture; set => SetState(ref _dateCulture, value); }

    public DXEntryWithErrorViewModel<string> INEViewModel { get => _ineViewModel; private set => SetState(ref _ineViewModel, value); }

    public DXEntryWithErrorViewModel<string> CURPViewModel { get => _curpViewModel; private set => SetState(ref _curpViewModel, value); }

    public DXPickerEntryWithErrorViewModel<string> StateViewModel { get; private set; }

    public ICommand AddressTextChangedCommand { get; private set; }

    public ICommand AddressLine1UnFocusCommand { get; private set; }

    public ICommand AddressSelectedCommand { get; private set; }

    public ICommand NavigateBackCommand { get; private set; }

    public ICommand OpenPrivacyPolicyCommand { get; private set; }

    public ICommand OpenTermsAndConditionsCommand { get; private set; }

    public SmartObservableCollection<MapboxPlace> Addresses { get => _addresses; set => SetState(ref _addresses, value); }

    public bool IsAutofillActive { get => _isAutofillActive; set => SetState(ref _isAutofillActive, value); }

    public string BirthDatePlaceholder{ get => _birthDatePlaceholder; set => SetState(ref _birthDatePlaceholder, value); }

    internal void Init()
    {
        AddressTextChangedCommand = new Command(AddressTextChangedHandler);
        // Leaving the first address line clears the suggestions and hides the autofill list.
        AddressLine1UnFocusCommand = new Command(
            o =>
            {
                Addresses.Clear();
                IsAutofillActive = false;
            });
        AddressSelectedCommand = new Command(p => AddressSelectedHandler(p as MapboxPlace));
        NavigateBackCommand = new Command(() =>
        {
            // With no snapshot, or once the changes have been discarded, back does nothing.
            if (_initialValues is null || _isDiscarded)
            {
                return;
            }

            // Any snapshot whose count is not 5 counts as dirty. The != comparison is ordinal and
            // case-sensitive, so "Puebla" saved and "Puebla " typed counts as a change.
            var isDirty = _initialValues.Count != 5
                          || _initialValues[0] != AddressLine1ViewModel.Value
                          || _initialValues[1] != CityViewModel.Value
                          || _initialValues[2] != ZipCodeViewModel.Value
                          || _initialValues[3] != StateViewModel.SelectedItem
                          || _initialValues[4] != (CountryViewModel.Value as MembershipCountrViewModelData)?.Code;

            if (isDirty)
            {
                // The popup is started without awaiting it. Discarding happens later, in the first
                // button's callback.
                _dialogService.PopupAlertAsync(AppResources.Error_UnsavedChanges, AppResources.UnsavedChangesMessage, new[]
                {
                    new PopupButton(AppResources.DiscardChanges, () =>
                    {
                        // Discard clears validation, marks the form discarded, closes the keyboard
                        // and shows the host's first page.
                        ClearValidation();
                        _isDiscarded = true;
                        _keyboardHelper.ForceCloseKeyboard();
                        _hostPage.CurrentPage = _hostPage.Content1;
                    }),
                    new PopupButton(AppResources.Cancel, deleteCard: true)
                });
            }
            else
            {
                ClearValidation();
                _keyboardHelper.ForceCloseKeyboard();
                _hostPage.CurrentPage = _hostPage.Content1;
            }
        });
        OpenPrivacyPolicyCommand = new Command(() => _deviceService.OpenUrl(StateInfo.UrlPrivacyPolicy));
        OpenTermsAndConditionsCommand = new Command(() => _deviceService.OpenUrl(StateInfo.UrlTermsAndConditions));
    }
    
    private void AddressTextChangedHandler()
    {
        // Each text change is handed to the throttler rather than starting a search directly.
        _searchThrottler.ThrottleAsync(AddressTextChangedInternal);
    }

    private async Task AddressTextChangedInternal()
    {
        // With no suggestions, autofill is on unless the selected place's text equals the typed
        // line. For example, selected "Av Reforma 10" with "Av Reforma 10" typed gives false, but
        // "Av Reforma 1" typed gives true.
        if (Addresses.Count == 0)
        {
            IsAutofillActive = !(_selectedPlace is not null && _selectedPlace.EntryText == AddressLine1ViewModel.Value);
            return;
        }
        
        MapboxPlace previouslySelected = null;
        if (_selectedPlace is not null)
        {
            // A suggestion whose text matches the typed line exactly (ordinal) becomes the
            // selection, and the old selection is kept for the reset at the end.
            var current = Addresses.FirstOrDefault(x => x.EntryText == AddressLine1ViewModel.Value);
            if (current is not null)
            {
                current.IsSelected = true;
                previouslySelected = _selectedPlace;
                _selectedPlace = current;
            }
        }

        // Only the current selection is marked selected, and every other suggestion is cleared.
        Addresses.ForEach(x => x.IsSelected = ReferenceEquals(x, _selectedPlace));

        if (Addresses.Count > 0)
        {
            if (_selectedPlace is not null)
            {
                // The selection is already known here, so the collection is only told to refresh
                // its items.
                Addresses.NotifyOfPropertyChange();
            }
            else
            {
                foreach (var address in Addresses)
                {
                    if (ReferenceEquals(address, _selectedPlace))
                    {
                        continue;
                    }

                    // With no selection, the first suggestion equal to the typed text ignoring
                    // case under the current culture becomes the selected place.
                    if (string.Equals(address.EntryText, AddressLine1ViewModel.Value,
                            StringComparison.CurrentCultureIgnoreCase))
                    {
                        _selectedPlace = address;
                        break;
                    }
                }
            }
        }

        // Addresses is non-empty at this point, because the empty case returned earlier, so the
        // flag ends true.
        IsAutofillActive = _selectedPlace is null 
                           || !string.Equals(_selectedPlace.EntryText, AddressLine1ViewModel.Value, StringComparison.CurrentCulture)
                           || Addresses.Count > 0;

        // The previous selection is reset and told to refresh only when it was replaced and its
        // IsSelected holds no value.
        if (previouslySelected is not null && !ReferenceEquals(previouslySelected, _selectedPlace) && !previouslySelected.IsSelected.HasValue)
        {
            previouslySelected.IsSelected = false;
            previouslySelected.NotifyOfPropertyChange();
        }
    }

    private void AddressSelectedHandler(MapboxPlace place)
    {
        // This suffix is removed from the typed line, from the place's entry text and from its
        // formatted label.
        const string apartmentPattern = " (APT) APARTAMENTO";
        // Picking a place hides the suggestion list.
        IsAutofillActive = false;
        Addresses.ForEach(x => x.IsSelected = ReferenceEquals(x, place));
        AddressLine1ViewModel.Value = AddressLine1ViewModel.Value.Replace(apartmentPattern, string.Empty);
        place.EntryText = place.EntryText.Replace(apartmentPattern, string.Empty);
        ((ObservableLabel)place.LocationNameFormatted).Text = place.LocationNameFormatted?.Text.Replace(apartmentPattern, string.Empty);
        _selectedPlace = place;
        // The place's state abbreviation is matched ignoring case. With no match, the city, zip
        // code and state are left as they are.
        var state = _states.FirstOrDefault(x => x.Abbreviation.Equals(place.State, StringComparison.OrdinalIgnoreCase));
        if (state is not null)
        {
            // The city is filled only when it is empty, while the zip code is overwritten whenever
            // the place has one.
            if (string.IsNullOrEmpty(CityViewModel.Value) && !string.IsNullOrEmpty(place.City))
            {
                CityViewModel.Value = place.City;
            }

            if (!string.IsNullOrEmpty(place.PostCode))
            {
                ZipCodeViewModel.Value = place.PostCode;
            }
            
            // The state picker changes only if the state's name is among its items. An index of -1
            // leaves it as it was.
            var index = StateViewModel.Items.IndexOf(state.Name);
            if (index >= 0)
            {
                StateViewModel.SelectedItem = StateViewModel.Items[index];
            }
        }
    }
}
