/*
 * A debug view model that lists billing error codes by group, filters them by code text, and opens
 * billing screens wired to a faked failed response. Each page appearance rebuilds the code list
 * from the error service and rebuilds the option lists from two enums. Tapping an item fills the
 * override text. SetErrorCodeFilter then combines that text with the chosen place to pick which
 * fake screen to push. The chosen place and code live in a static ErrorCodeDebug, so they outlast
 * any one instance.
 */
using LORVINOR.Forms;
using LORVINOR.Forms.BillingInfo.Models;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using LORVINOR.Models.DTO.PFX.CdeService;
using BradeNor.DX.BillingInfo.Utils;
using BradeNor.Features.Bss.Models;

namespace BradeNor.Debug.Bss;

public partial class ErrorCodeMappingDebugViewModel : ViewModelBase
{
    /// <summary>
    /// This is static so the selection survives new view model instances, and IsErrorCodeOverridden
    /// can read it without an instance.
    /// </summary>
    static ErrorCodeDebug ErrorCodeToDisplay;
    List<ErrorCodeItem> _allErrors;
    List<string> _placeToOverride;
    public List<string> PlaceToOverride { set => SetValue(ref _placeToOverride, value); }
    List<string> _serverResponse;
    public List<string> ServerResponse { set => SetValue(ref _serverResponse, value); }
    string _search;
    public string Search { set => SetValue(ref _search, value); }
    string _errorCodeOverride;
    public string ErrorCodeOverride { set => SetValue(ref _errorCodeOverride, value); }
    string _placeToOverrideValue;
    public string PlaceToOverrideValue { get => _placeToOverrideValue; set => SetValue(ref _placeToOverrideValue, value); }
    string _serverResponseValue;
    public string ServerResponseValue { get => _serverResponseValue; set => SetValue(ref _serverResponseValue, value); }
    /// <summary>
    /// This is false while no code is set, and again after SetErrorCodeFilter clears the code to an
    /// empty string.
    /// </summary>
    public static bool IsErrorCodeOverridden => !string.IsNullOrEmpty(ErrorCodeToDisplay?.ErrorCode);
    public ICommand PlaceToOverrideCommand { get; }
    public ICommand ServerResponseCommand { get; }
    public ICommand GoToBillingCommand { get; }
    public ICommand ItemTappedCommand { get; }
    List<ErrorCodeGroup> _groupedItems;
    public List<ErrorCodeGroup> GroupedItems { get => _groupedItems; set => SetValue(ref _groupedItems, value); }
    /// <summary>
    /// The data is rebuilt on every appearance, before the base handler runs; a search typed
    /// earlier is kept and applied again.
    /// </summary>
    public override void PageAppearing()
    {
        InitializeData();
        base.PageAppearing();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void InitializeData()
    {
        InitErrorCodeMappingSection();
        InitErrorCodeOverrideSection();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    void InitErrorCodeMappingSection()
    {
        // The two-level error data (group, then code) is flattened into one list. A fresh list is
        // built each time, so repeated appearances add no duplicate entries.
        _allErrors = [];
        foreach (var group in LORVINOR.Forms.BillingInfo.Services.BssErrorService.Instance.BssErrorsData)
        {
            foreach (var err in group.Value)
            {
                // The entry's key is used when it has no Number. The ErrorCode setter then adds
                // its prefix, so key 42 with no Number is stored as "Error code: 42".
                _allErrors.Add(new()
                {
                    ErrorCode = $"{err.Value.Number ?? err.Key}",
                    ErrorText = err.Value.Message,
                    IsSuccessErrorCode = err.Value.IsSuccessErrorCode,
                    Group = group.Key.ToString()
                });
            }
        }
        FilterItems();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    void InitErrorCodeOverrideSection()
    {
        // An existing selection is kept, so a place chosen on an earlier visit stays; the option
        // lists are rebuilt from the enum names.
        ErrorCodeToDisplay ??= new();
        _placeToOverride = [];
        foreach (var item in Enum.GetValues<ErrorCodePlaceDebug>())
            _placeToOverride.Add(item.ToString());
        _serverResponse = [];
        foreach (var item in Enum.GetValues<ServerResponseDebug>())
            _serverResponse.Add(item.ToString());
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    void FilterItems()
    {
        // An empty search shows every error, and GroupBy keeps the groups in the order their first
        // item appears.
        if (string.IsNullOrEmpty(_search))
        {
            GroupedItems = [.. _allErrors.GroupBy(e => e.Group).Select(g => new ErrorCodeGroup(g.Key, g))];
            return;
        }
        // Matching runs case-insensitively on the prefixed text. A search for "code" therefore
        // matches every item, while "42" matches both "Error code: 42" and "Error code: 142".
        var filteredItems = _allErrors.Where(error => error.ErrorCode.Contains(_search, StringComparison.OrdinalIgnoreCase));
        GroupedItems = [.. filteredItems.GroupBy(e => e.Group).Select(g => new ErrorCodeGroup(g.Key, g))];
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    void UpdatePlaceOverride(string value)
    {
        PlaceToOverrideValue = $"Value set: {value}";
        // The parse ignores case. On an unknown name enumValue stays null and the current Place is
        // kept, though the label still shows the typed value.
        Enum.TryParse(typeof(ErrorCodePlaceDebug), value, true, out object enumValue);
        if (enumValue != null)
            ErrorCodeToDisplay.Place = (ErrorCodePlaceDebug)enumValue;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    void UpdateServerResponse(string value)
    {
        ServerResponseValue = $"Value set: {value}";
        Enum.TryParse(typeof(ServerResponseDebug), value, true, out object enumValue);
        if (enumValue != null)
            ErrorCodeToDisplay.ServerResponse = (ServerResponseDebug)enumValue;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    async void SetErrorCodeFilter()
    {
        var errorText = string.IsNullOrWhiteSpace(_errorCodeOverride) ? "Error content here" : _errorCodeOverride;
        // The code text is captured before the code is cleared, and clearing it makes
        // IsErrorCodeOverridden false after one use.
        var errorCodeText = $"Error code: {ErrorCodeToDisplay.ErrorCode}";
        ErrorCodeToDisplay.ErrorCode = string.Empty;
        // Each handled place builds a failed BadRequest response holding the error, stores it on a
        // new CdeService and pushes a fake view model given that service; any other place pushes
        // nothing.
        switch (ErrorCodeToDisplay.Place)
        {
            case ErrorCodePlaceDebug.MakeAPayment:
                {
                    PFX.CdeService cdeService = new();
                    var errorContent = new PfxPaymentResponseError()
                    {
                        Code = errorCodeText,
                        Message = errorText,
                    };
                    var errorResponse = new LORVINOR.Core.PFXServicesResponse<PfxPaymentResponse>
                    {
                        StatusCode = System.Net.HttpStatusCode.BadRequest,
                        Status = LORVINOR.Core.ServiceResultStatus.Failure,
                        ResponseEntity = LORVINOR.Core.ResponseEntity.JsonDeserialized,
                        Exception = new(),
                        ContentString = $"{errorContent}",
                        Content = errorContent,
                    };
                    cdeService.CdeResponse = errorResponse;

                    // The pushed fake answers GetPaymentResult through the fake payment service
                    // and starts with an Amex card as the current card.
                    await Navigation.PushBillingAsync(new BradeNor.Debug.Bss.DebugViewModels.MakeAPaymentViewModelFake()
                    {
                        CurrentCard = new LORVINOR.Forms.BillingInfo.Models.Card() { CardType = LORVINOR.Core.CreditCardType.Amex },
                        CdeServices = cdeService,
                    });
                    break;
                }
            case ErrorCodePlaceDebug.AddPayment:
                {
                    PFX.CdeService cdeService = new();
                    // Unlike the payment case, this error content is flagged as a success code.
                    var errorContent = new BffAddPaymentMethodResponseError()
                    {
                        Code = errorCodeText,
                        Message = errorText,
                        IsSuccessErrorCode = true,
                    };
                    var errorResponse = new LORVINOR.Core.PFXServicesResponse<BffAddPaymentMethodResponse>
                    {
                        StatusCode = System.Net.HttpStatusCode.BadRequest,
                        Status = LORVINOR.Core.ServiceResultStatus.Failure,
                        ResponseEntity = LORVINOR.Core.ResponseEntity.JsonDeserialized,
                        Exception = new(),
                        ContentString = $"{errorContent}",
                        Content = errorContent,
                    };
                    cdeService.CdeResponse = errorResponse;

                    await Navigation.PushBillingAsync(new BradeNor.Debug.Bss.DebugViewModels.AddCreditCardViewModelFake()
                    {
                        CardType = LORVINOR.Core.CreditCardType.Amex,
                        CdeServices = cdeService,
                    });
                    break;
                }
            default:
                break;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    void ItemTapped(ErrorCodeItem item)
    {
        // Success codes become "1100". Other codes copy the item's already prefixed text, so
        // tapping code 42 sets the override to "Error code: 42", and SetErrorCodeFilter then uses
        // that as the error message.
        ErrorCodeOverride = item.IsSuccessErrorCode ? "1100" : item.ErrorCode;
    }
}

/// <summary>
/// One row of the mapping list. Its setters add display prefixes, so the stored values are label
/// text rather than raw codes.
/// </summary>
public class ErrorCodeItem
{
    string _errorCode;
    public string ErrorCode { get => _errorCode; set => _errorCode = $"Error code: {value}"; }
    string _errorText;
    public string ErrorText { set => _errorText = $"Message: {value}"; }
    bool _isSuccessErrorCode;
    public bool IsSuccessErrorCode { get => _isSuccessErrorCode; set => _isSuccessErrorCode = value; }
    string _group;
    public string Group { get => _group; set => _group = value; }
}

public partial class ErrorCodeGroup : List<ErrorCodeItem>
{
    /// <summary>
    /// The group name for this list of items.
    /// </summary>
    string _name;
    public string Name { get => _name; private set => _name = value; }
}

/// <summary>
/// The selection shared through the static ErrorCodeToDisplay; its Place decides which fake screen
/// SetErrorCodeFilter opens.
/// </summary>
public class ErrorCodeDebug
{
    string _errorCode;
    public string ErrorCode { get => _errorCode; set => _errorCode = value; }
    ErrorCodePlaceDebug _place;
    public ErrorCodePlaceDebug Place { get => _place; set => _place = value; }
    ServerResponseDebug _serverResponse;
    public ServerResponseDebug ServerResponse { set => _serverResponse = value; }
}
