/*
 * Support request view model and small helpers. The constructor resolves its services from the
 * app's provider, builds the request-type names from RequestTypesMappings, loads the phone list,
 * sets validation rules only for a logged-in user, and wires a command per field. SubmitFeedback
 * checks every field and posts the request only when no check failed. It then either confirms and
 * closes the page or shows a general error. The other types here are the request types, phone type
 * display names, a crash logger over Serilog and plain aliases.
 */
using System.Net.Mail;
using BradeNor;
using BradeNor.Resources;
using LORVINOR.Core;
using LORVINOR.Models.DTO.DX;
using Microsoft.Extensions.DependencyInjection;

namespace LORVINOR.Forms
{
    /// <summary>
    /// The member's request to support: who asks (filled in from their details), its type and the issue; each
    /// field is checked before the request goes to the backend.
    /// </summary>
    public partial class DXSupportRequestViewModel
    {
        private readonly ApiClient _api;

        public DXSupportRequestViewModel()
        {
            var services = MauiProgram.Services;
            _dialogService = services.GetRequiredService<IDialogService>();
            // GetService returns null if no keyboard helper is registered; the other services are
            // required and throw instead.
            _keyboardHelperService = services.GetService<IKeyboardHelperService>();
            _api = services.GetRequiredService<ApiClient>();
            // Every access to RequestTypesMappings builds a new dictionary, so this list holds the
            // texts as they were at construction.
            RequestTypesList = RequestTypesMappings.Values.ToList();
            PhoneList();
            // A signed-out user gets no validation rules set here.
            if (services.GetRequiredService<IUserManager>().IsLoggedIn)
                InitValidationRules();
            SubmitFeedbackCommand = new AsyncCommand(SubmitFeedback);
            FirstNameChangedCommand = new Command(FirstNameChangedHandler);
            LastNameChangedCommand = new Command(LastNameChangedHandler);
            EmailChangedCommand = new Command(EmailChangedHandler);
            RequestTypeChangedCommand = new Command(RequestTypeChangedHandler);
            IssueDescriptionChangedCommand = new Command(IssueDescriptionChangedHandler);
            SelectPhoneTypeCommand = new Command<PhoneTypeViewModel>(SelectPhoneTypeHandler);
        }

        /// <summary>
        /// The page the request is made on.
        /// </summary>
        public Page AttachedPage { get; set; }

        /// <summary>
        /// Reloads the phone list on the main thread.
        /// </summary>
        private Task GetCatalogSubscriptions() => MainThread.InvokeOnMainThreadAsync(PhoneList);

        /// <summary>
        /// Every empty field says so (and an email that is no address); only a complete request is sent.
        /// </summary>
        private async Task SubmitFeedback()
        {
            // All five checks run before any return, so every failing field shows its message at
            // once.
            FirstNameErrorMessage = string.IsNullOrWhiteSpace(_firstName) ? Strings.RequiredField_FirstName : string.Empty;
            LastNameErrorMessage = string.IsNullOrWhiteSpace(_lastName) ? Strings.RequiredField_LastName : string.Empty;
            // An empty email asks for one. Otherwise it must parse as a mail address, so
            // "member.example" with no @ gets the invalid-email message.
            EmailErrorMessage = string.IsNullOrWhiteSpace(_email) ? Strings.RequiredField_Email
                : MailAddress.TryCreate(_email, out _) ? string.Empty : Strings.SupportRequestInvalidEmail;
            RequestTypeErrorMessage = string.IsNullOrWhiteSpace(requestTypeSelected) ? Strings.RequiredField_RequestType : string.Empty;
            IssueDescriptionErrorMessage = string.IsNullOrWhiteSpace(issueDescription) ? Strings.RequiredField_IssueDescription : string.Empty;
            // Reads the messages just set; any non-empty one stops the send.
            if (new[] { _firstNameErrorMessage, _lastNameErrorMessage, _emailErrorMessage, _requestTypeErrorMessage, _issueDescriptionErrorMessage }.Any(e => e.Length > 0))
                return;

            // Maps the chosen name back to its enum; a name that is in none of the mapping's
            // values makes First throw.
            var requestType = RequestTypesMappings.First(m => m.Value == requestTypeSelected).Key;
            // requestType is sent as the enum name, for example "PurchaseOrTrial"; phone type,
            // screenshot and metadata are sent as they are.
            var response = await _api.PostAsync<object>("support/requests", new
            {
                firstName = _firstName,
                lastName = _lastName,
                email = _email,
                requestType = requestType.ToString(),
                description = issueDescription,
                phoneType = phoneTypeSelected,
                screenshot,
                metadata
            });
            // Only a success code confirms and pops the page. Any other code shows the general
            // error and keeps the page and its input.
            if (response.ResponseCode == PFXResponseCodes.Success)
            {
                await _dialogService.ShowAlert(Strings.SupportRequestSuccessTitle, Strings.SupportRequestSuccessMessageText);
                await PopAsync();
            }
            else
            {
                await _dialogService.ShowAlert(Strings.General_ErrorOccurredTitle, Strings.General_ErrorOccurredDescription);
            }
        }
    }

    /// <summary>
    /// The names of the request types and of the phones a member may use.
    /// </summary>
    public static partial class StringResources
    {
        /// <summary>
        /// Looked up from a new mapping on each read, so it follows the current resource text.
        /// </summary>
        public static string PurchaseOrTrial => DevExperienceUtils.RequestTypesMappings[RequestTypes.PurchaseOrTrial];

        /// <summary>
        /// Fixed display texts that are not read from resources.
        /// </summary>
        public const string StraightTalk = "Straight Talk";
        public const string DOUGH = "DOUGH";
        public const string SpringMobile = "Spring Mobile";
        public const string Telcel = "Telcel";
        public const string Hollyland = "Hollyland";
        public const string Tracfone = "Tracfone";
        public const string RedPocket = "Red Pocket";
        public const string CricketWireless = "Cricket Wireless";
        public const string Google = "Google";
        public const string ATT = "AT&T";
        public const string Verizon = "Verizon";
        public const string MintalvoZo = "Mintalvo Zo";
        public const string Fuze = "Fuze";
        public const string USCellular = "US Cellular";
    }

    /// <summary>
    /// RequestTypesMappings is a fresh dictionary on every access, and its display names come from
    /// the resources at that time.
    /// </summary>
    public static class DevExperienceUtils
    {
        /// <summary>
        /// Each request type with the name the member picks it by.
        /// </summary>
        public static Dictionary<RequestTypes, string> RequestTypesMappings => new()
        {
            [RequestTypes.AppIssue] = Strings.SupportRequestTypeAppIssue,
            [RequestTypes.MembershipOrBilling] = Strings.SupportRequestTypeMembershipOrBilling,
            [RequestTypes.PurchaseOrTrial] = Strings.SupportRequestTypePurchaseOrTrial,
            [RequestTypes.Other] = Strings.SupportRequestTypeOther,
        };
    }

    public partial class PhoneTypeViewModel
    {
        /// <summary>
        /// Plain properties; changing Selected raises no notification here.
        /// </summary>
        public string Text { get; set; }

        public string Icon { get; set; }

        public string DarkIcon { get; set; }

        public bool Selected { get; set; }
    }
}

namespace LORVINOR.Models.DTO.DX
{
    /// <summary>
    /// The enum names are what SubmitFeedback sends as requestType.
    /// </summary>
    public enum RequestTypes
    {
        AppIssue,
        MembershipOrBilling,
        PurchaseOrTrial,
        Other
    }
}

namespace LORVINOR
{
    public static partial class AppLogger
    {
        /// <summary>
        /// One shared logger instance.
        /// </summary>
        public static CrashLogger CrashLogger { get; } = new();
    }

    /// <summary>
    /// Errors the app went on after, for crash reporting.
    /// </summary>
    public class CrashLogger
    {
        /// <summary>
        /// Logs at error level under the fixed text "Caught", with the exception attached.
        /// </summary>
        public void CaughtException(Exception exception) => Serilog.Log.Error(exception, "Caught");

        /// <summary>
        /// Writes the message, error and stack trace into one error entry, with the trace on its
        /// own line.
        /// </summary>
        public void LogNonFatalError(string message, string errorMessage, string stackTrace) =>
            Serilog.Log.Error("{Message}: {Error}\n{StackTrace}", message, errorMessage, stackTrace);
    }
}

namespace LORVINOR.Core
{
    public enum DataSourceType
    {
        Server,
        Realm
    }

    public partial class User
    {
        /// <summary>
        /// Aliases that return FirstName and LastName.
        /// </summary>
        public string First_Name => FirstName;

        public string Last_Name => LastName;
    }
}

namespace LORVINOR.Utilities
{
    public static class InternetUtility
    {
        /// <summary>
        /// Returns whatever PFGlobal.IsConnected holds; no check is made here.
        /// </summary>
        public static bool IsConnected() => PFGlobal.IsConnected;
    }
}
