/*
 * Backs a club support screen that shows a club's name, formatted address and phone number, with
 * three actions: dialling the club, opening the club chooser in the mode given at construction,
 * and opening a request form. The form's address is looked up once, in the constructor, from the
 * cached pages. The form button is shown only when that lookup found an entry. Dialling strips the
 * number to dialable characters and picks the URI form from the device's SMS feature, and a
 * failure is shown in an alert on the main thread.
 */
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Input;
using Microsoft.Maui.Controls;
using LORVINOR.Core;
using LORVINOR.Core.Extensions;
using LORVINOR.Core.Interfaces;
using BradeNor.DX;

namespace LORVINOR.Forms;

public class DXClubSupportViewModel : ViewModelBase
{
    private readonly IDeviceService _deviceService;
    private ChooserMode _mode;

    private string _title;
    private bool _shouldUseAlternateStyle;
    private bool _isRequestFormButtonVisible;
    private string _clubName;
    private string _clubAddress;
    private string _clubPhoneNumber;

    public string Title
    {
        get => _title;
        set => SetProperty(ref _title, value);
    }

    public bool ShouldUseAlternateStyle
    {
        set => SetProperty(ref _shouldUseAlternateStyle, value);
    }

    public bool IsRequestFormButtonVisible
    {
        get => _isRequestFormButtonVisible;
        set => SetProperty(ref _isRequestFormButtonVisible, value);
    }

    public string ClubName
    {
        get => _clubName;
        set => SetProperty(ref _clubName, value);
    }

    public string ClubAddress
    {
        get => _clubAddress;
        set => SetProperty(ref _clubAddress, value);
    }

    public string ClubPhoneNumber
    {
        get => _clubPhoneNumber;
        set => SetProperty(ref _clubPhoneNumber, value);
    }

    /// <summary>
    /// The club's support details; choosing a club opens the chooser in the given mode, the request
    /// form opens the club support form's address, where the app has one.
    /// </summary>
    public DXClubSupportViewModel(BffBaseClub club, ChooserMode mode)
    {
        _deviceService = MauiProgram.Services.GetRequiredService<IDeviceService>();
        _mode = mode;
        Title = BradeNor.Resources.Strings.ContactClub;
        ClubName = club.Name;
        // A club with no address gets a null address string instead of a formatted one.
        ClubAddress = club.Address is null ? null : new DX.ViewModels.DXClubAddress(club.Address).AddressString;
        ClubPhoneNumber = club.Phone;
        MauiProgram.Services.GetRequiredService<ICacheService>().Pages.TryGetValue(BradeNor.Resources.Links.ClubSupportFormKey, out var requestForm);
        // The RequestFormCommand lambda below captures requestForm, so the button's visibility and
        // the address it opens both come from this same lookup.
        IsRequestFormButtonVisible = requestForm is not null;
        CallCommand = new Command(Call);
        ChooseAClubCommand = new Command(() => Shell.Current.Navigation.PushAsync(new BradeNor.DX.ChooseClub.Views.ChooseAClubPage(_mode)));
        RequestFormCommand = new Command(() => Launcher.OpenAsync(new Uri(requestForm)));
    }

    public ICommand CallCommand { [MethodImpl(MethodImplOptions.NoInlining)] get; }

    public ICommand ChooseAClubCommand { [MethodImpl(MethodImplOptions.NoInlining)] get; }

    public ICommand RequestFormCommand { [MethodImpl(MethodImplOptions.NoInlining)] get; }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void Call()
    {
        try
        {
            // Keeps only digits and + * # ( ); for example, "(555) 123-4567" becomes
            // "(555)1234567".
            var fixedClubPhoneNumber = new Regex(@"[^0-9+*#\(\)]").Replace(_clubPhoneNumber, "");
            var strResult = _deviceService.SMSFeature == SMSFeature.Available
                ? $"tel:{fixedClubPhoneNumber}"
                : $"tel://{fixedClubPhoneNumber}";
            Launcher.OpenAsync(new Uri(strResult));
        }
        catch (Exception e)
        {
            // Only exceptions thrown synchronously reach this handler, such as from the regex on a
            // null number or from Uri parsing, and the exception message is then shown in an
            // alert.
            System.Diagnostics.Debug.WriteLine(e);
            // everything done on main thread to elimiate 
            // other apps stacked on top on pickaclub form
            Device.InvokeOnMainThreadAsync(async () =>
            {
                await Shell.Current.ShowAlertAsync(e.Message, "Club Information");
            });
        }
    }
}
