/*
 * Builds the validated entry fields of a bank-account form and decides which of them belong to the
 * current country mode. Each field wraps a string entry with a predicate that judges its value,
 * and the routing number field also gets a callback that logs an analytics event. The constructor
 * and the IsCountrySpecific setter both call SetupValidatableFields, which replaces every field
 * object and rebuilds the list from scratch.
 */
namespace BradeNor.BillingInfo.ViewModels;

public partial class BankAccountEditViewModel : LORVINOR.Forms.DX.NotifyPropertyChanged
{
    /// <summary>
    /// Used as both the analytics category and the prefix of the event name when a routing number
    /// fails validation.
    /// </summary>
    private readonly string _trackingScreenName;
    /// <summary>
    /// Holds the fields that count for the current mode; every field in it has IsCheckable turned
    /// off at setup.
    /// </summary>
    private List<LORVINOR.Forms.DXEntryWithErrorViewModel> _validatableFields;

    public BankAccountEditViewModel(bool isCountrySpecific, string trackingScreenName)
    {
        _trackingScreenName = trackingScreenName;

        SetupValidatableFields(isCountrySpecific);
    }

    public LORVINOR.Forms.DXEntryWithErrorViewModel<string> FirstName { get; private set; }

    public LORVINOR.Forms.DXEntryWithErrorViewModel<string> LastName { get; private set; }

    public LORVINOR.Forms.DXEntryWithErrorViewModel<string> RoutingNumber { get; private set; }

    public LORVINOR.Forms.DXEntryWithErrorViewModel<string> AccountNumber { get; private set; }

    public LORVINOR.Forms.DXEntryWithErrorViewModel<string> TransitNumber { get; private set; }

    public LORVINOR.Forms.DXEntryWithErrorViewModel<string> BankNumber { get; private set; }

    /// <summary>
    /// Write-only: each set throws away all six fields and builds new ones for the given mode.
    /// </summary>
    public bool IsCountrySpecific { set => SetupValidatableFields(value); }

    private void SetupValidatableFields(bool isCountrySpecific)
    {
        FirstName = new(name => !string.IsNullOrWhiteSpace(name));
        LastName = new(name => !string.IsNullOrWhiteSpace(name));
        RoutingNumber = new LORVINOR.Forms.DXEntryWithErrorViewModel<string>(r => new RoutingNumberValidator().Validate(r).IsValid, TrackGARoutingNumberValidationError);
        // The lambda captures the mode when it is built, so switching modes only takes effect
        // through a rebuild.
        AccountNumber = new LORVINOR.Forms.DXEntryWithErrorViewModel<string>(accNum => isCountrySpecific ? new BankAccountNumberValidator().Validate(accNum).IsValid : new CADPADFormatValidator().Validate(accNum).IsValid);
        // A value passes only at exactly the configured length with every character a digit, so a
        // value of the right length that contains a letter fails.
        TransitNumber = new LORVINOR.Forms.DXEntryWithErrorViewModel<string>(transitNum => transitNum.Length == Resources.FieldLimit.TRANSIT_NUMBER && transitNum.All(char.IsDigit));
        BankNumber = new LORVINOR.Forms.DXEntryWithErrorViewModel<string>(bankNum => bankNum.Length == Resources.FieldLimit.BANK_NUMBER && bankNum.All(char.IsDigit));

        // First name, last name, routing number and account number are in the list in both modes;
        // bank and transit numbers are added only when the mode is not country-specific.
        _validatableFields = [FirstName, LastName, RoutingNumber, AccountNumber];

        if (!isCountrySpecific)
            _validatableFields.AddRange([BankNumber, TransitNumber]);
        _validatableFields.ForEach(field => field.IsCheckable = false);
    }

    private void TrackGARoutingNumberValidationError(string routingNumber)
    {
        // A blank routing number produces no event.
        if (string.IsNullOrWhiteSpace(routingNumber))
            return;

        var category = _trackingScreenName;
        var routingNumberData = new Dictionary<string, string>
        {
            {"Routing Number", routingNumber}
        };
        // For a screen name "X" the event is "X Routing Number Validation Error", and the entered
        // number is sent under the "Routing Number" key.
        PFLogging.LogEvent($"{category} Routing Number Validation Error", category, routingNumberData);
    }
}
