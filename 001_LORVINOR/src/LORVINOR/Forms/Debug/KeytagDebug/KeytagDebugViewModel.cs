/*
 * Drives a debug screen that checks the keytag data returned for a set of entered credentials.
 * ShowKeytagCommand copies the login, password, country code and app version into a
 * CtaDebugUserModel and makes it the only entry of CtaUsers. It then runs two lookups in turn,
 * each logging in, fetching user details and asking the Salesforce service for the keytag or its
 * add-ons. PickFileCommand appends users read from a JSON file to the same list. Results are
 * written onto the user model, and failures end in a toast.
 */
using CommunityToolkit.Maui.Core.Extensions;
using Newtonsoft.Json;
using LORVINOR.Models;
using LORVINOR.Utilities;
using Microsoft.Extensions.DependencyInjection;
using LORVINOR.Core.Constants;
using LORVINOR.Models.DTO.PFX.MobileService;
using System.Collections.ObjectModel;
using LORVINOR.Core.Interfaces.Services;
using LORVINOR.Core.Services.API;
using System.Windows.Input;
using LORVINOR.Core.Managers;
using BradeNor;
using UIKit;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;

namespace LORVINOR.Forms.Debug.KeytagDebug;

public class KeytagDebugViewModel : DebugViewModelBase
{

    /// <summary>
    /// Resolved once when the view model is built and shared by every handler that shows toasts or
    /// alerts.
    /// </summary>
    private IDialogService _dialogService = Resolver.ServiceProvider.GetService<IDialogService>();
    private string _login;
    private string _password;
    private string _appVersion;
    private string _countryCode;
    /// <summary>
    /// Readonly, so the instance bound through CtaUsers never changes; the handlers only clear it,
    /// add to it or call AddRange on it.
    /// </summary>
    private readonly SmartObservableCollection<CtaDebugUserModel> _ctaUsers = [];

    public KeytagDebugViewModel()
    {
        ShowKeytagCommand = new Command(ShowKeytagPageCommandHandler);
        PickFileCommand = new Command(PickFileCommandHandler);
    }

    public string Login
    {
        set
        {
            _login = value;
            OnPropertyChanged(nameof(Login));
        }
    }

    public string Password
    {
        set
        {
            _password = value;
            OnPropertyChanged(nameof(Password));
        }
    }

    public string AppVersion
    {
        set
        {
            _appVersion = value;
            OnPropertyChanged(nameof(AppVersion));
        }
    }

    public string CountryCode
    {
        set
        {
            _countryCode = value;
            OnPropertyChanged(nameof(CountryCode));
        }
    }

    public SmartObservableCollection<CtaDebugUserModel> CtaUsers
    {
        get { return _ctaUsers; }
    }

    public ICommand ShowKeytagCommand
    {
        get;
    }

    public ICommand PickFileCommand
    {
        get;
    }

    /// <summary>
    /// Returns quietly when the picker is dismissed, because PickAsync yields null then.
    /// </summary>
    private async void PickFileCommandHandler()
    {
        FileResult result = await FilePicker.PickAsync(new PickOptions()
        {
            PickerTitle = "Get mock file"
        });

        if (result == null)
            return;

        try
        {
            using var stream = new StreamReader(await result.OpenReadAsync());
            var str = await stream.ReadToEndAsync();
            // Picked users are appended to the list, not replacing it; a file whose JSON is "null"
            // is reported like a malformed one.
            var users = JsonConvert.DeserializeObject<ObservableCollection<CtaDebugUserModel>>(str);
            if (users == null)
            {
                _dialogService.ShowToast("Error");
                return;
            }
            _ctaUsers.AddRange(users);
        }
        catch (JsonException)
        {
            // Malformed JSON ends in the same toast as a null result, and the list keeps whatever
            // it held before.
            _dialogService.ShowToast("Error");
        }
    }

    private async void ShowKeytagPageCommandHandler(object notUsed)
    {
        // Loading is set before any await, so the screen shows progress through the login and both
        // lookups; Normal is restored afterwards whether the lookups succeed or fail.
        ViewState = State.Loading;
        var userModel = new CtaDebugUserModel()
        {
            Login = _login,
            Password = _password,
            CountryCode = _countryCode,
            AppVersion = _appVersion,
        };

        // The list is cleared first so it shows only the user just entered, and that same object
        // then receives Keytag and AddOnsKeytagText from the two lookups.
        _ctaUsers.Clear();
        _ctaUsers.Add(userModel);
        var result = await GetKeytagData(userModel);

        // Runs even when the first lookup failed, so the add-ons text is still filled in if this
        // one succeeds.
        var resultAddOns = await GetKeytagAddOnsData(userModel);

        if (!result || !resultAddOns)
            _dialogService.ShowToast("Error");
        ViewState = State.Normal;
    }

    /// <summary>
    /// Runs the login, phone-owner check, user details and keytag steps in order, writing the
    /// failing step's result into Error and stopping there. Keytag comes from the user's phone
    /// number and MessageText from the keytag content.
    /// </summary>
    private async Task RunCtaFlow(CtaDebugUserModel userModel)
    {
        IAuthenticationApiService authenticationService = new AuthenticationApiService();
        var authResponse = await authenticationService.LoginUser(userModel.Login, userModel.Password, userModel.CountryCode, userModel.AppVersion, default);
        if (authResponse.Result != PFXResult.Ok)
        {
            userModel.Error = $"Error {authResponse.Result}";
            return;
        }

        if (!string.IsNullOrWhiteSpace(authResponse.Value.PhoneNumberOwner))
        {
            var navigationService = Resolver.Resolve<INavigationService>();
            var res = await _dialogService.ShowAlert("PhoneNumberOwner", authResponse.Value.PhoneNumberOwner, R.String.Text.common_yes, R.String.Text.common_no);
            // Answering yes navigates back and skips the remaining steps without setting Error.
            if (res)
            {
                await navigationService.NavigateBackAsync();
                return;
            }
        }

        var userDetails = await Resolver.ServiceProvider.GetService<IUserInformationManager>()
            .FetchUserDetails();
        if (userDetails.Result != PFXResult.Ok)
        {
            userModel.Error = $"Error {userDetails.Result}";
            return;
        }

        userModel.Keytag = userDetails.Value.User.PhoneNumber;

        var keytagInfo = await Resolver.ServiceProvider.GetService<ISalesforceService>()
            .GetKeytagForUser();
        if (keytagInfo.Result != PFXResult.Ok)
        {
            userModel.Error = $"Error {keytagInfo.Result}";
            return;
        }

        userModel.MessageText = keytagInfo.Value.Content;
    }

    /// <summary>
    /// Only the keytag request is retried, but each retry starts again from login and user details.
    /// With maxRetryAttempt at 3 the calls run with retryAttempt 0, 1, 2 and 3, so there are up to
    /// four full passes before false. A login or user-details failure returns false at once without
    /// a retry.
    /// </summary>
    private async Task<bool> GetKeytagData(CtaDebugUserModel userModel, int retryAttempt = 0)
    {
        const int maxRetryAttempt = 3;
        IAuthenticationApiService authenticationService = new AuthenticationApiService();
        var authResponse = await authenticationService.LoginUser(userModel.Login, userModel.Password, userModel.CountryCode, userModel.AppVersion, default);
        if (authResponse.Result != PFXResult.Ok)
        {
            return false;
        }

        var userDetails = await Resolver.ServiceProvider.GetService<IUserInformationManager>()
            .FetchUserDetails();
        if (userDetails.Result != PFXResult.Ok)
        {
            return false;
        }

        var keytagInfo = await Resolver.ServiceProvider.GetService<ISalesforceService>()
            .GetKeytagForUser();

        if (keytagInfo.Result != PFXResult.Ok)
        {
            if (retryAttempt < maxRetryAttempt)
            {
                return await GetKeytagData(userModel, retryAttempt + 1);
            }
            return false;

        }

        // Here Keytag takes the keytag content, whereas RunCtaFlow stores the phone number there.
        userModel.Keytag = keytagInfo.Value.Content;
        return true;
    }
    /// <summary>
    /// Uses the same login, details and bounded retry flow as GetKeytagData but ends with the
    /// add-ons request.
    /// </summary>
    private async Task<bool> GetKeytagAddOnsData(CtaDebugUserModel userModel, int retryAttempt = 0)
    {
        const int maxRetryAttempt = 3;
        IAuthenticationApiService authenticationService = new AuthenticationApiService();
        var authResponse = await authenticationService.LoginUser(userModel.Login, userModel.Password, userModel.CountryCode, userModel.AppVersion, default);
        if (authResponse.Result != PFXResult.Ok)
        {
            return false;
        }

        var userDetails = await Resolver.ServiceProvider.GetService<IUserInformationManager>()
            .FetchUserDetails();
        if (userDetails.Result != PFXResult.Ok)
        {
            return false;
        }

        var keytagInfo = await Resolver.ServiceProvider.GetService<ISalesforceService>()
            .GetKeytagForAddOns();

        if (keytagInfo.Result != PFXResult.Ok)
        {
            if (retryAttempt < maxRetryAttempt)
            {
                return await GetKeytagAddOnsData(userModel, retryAttempt + 1);
            }
            return false;

        }

        // Joins the add-on names, so add-ons A and B become "A, B"; an empty add-on list gives an
        // empty string.
        userModel.AddOnsKeytagText = string.Join(", ", keytagInfo.Value.AddOns.Select(x => x.Name));
        return true;
    }
}
