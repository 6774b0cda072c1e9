using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Input;
using Microsoft.Maui.Controls;
using LORVINOR.Core;
using LORVINOR.Core.Extensions;

namespace LORVINOR.Forms;

/// <summary>
/// Support details for the member's club, with commands to call the club, choose a club and open a
/// request form.
/// </summary>
public class DXClubSupportViewModel : ViewModelBase
{
    private readonly IDeviceService _deviceService;
    /// <summary>
    /// Chooser mode kept with the screen state, alongside the title and alternate style flags.
    /// </summary>
    private ChooserMode _mode;

    private string _title;
    private bool _shouldUseAlternateStyle;
    private bool _isRequestFormButtonVisible;
    private string _clubName;
    private string _clubAddress;
    private string _clubPhoneNumber;

    public string Title
    {
        set => SetProperty(ref _title, value);
    }

    public bool ShouldUseAlternateStyle
    {
        set => SetProperty(ref _shouldUseAlternateStyle, value);
    }

    public bool IsRequestFormButtonVisible
    {
        set => SetProperty(ref _isRequestFormButtonVisible, value);
    }

    public string ClubName
    {
        set => SetProperty(ref _clubName, value);
    }

    public string ClubAddress
    {
        set => SetProperty(ref _clubAddress, value);
    }

    public string ClubPhoneNumber
    {
        set => SetProperty(ref _clubPhoneNumber, value);
    }

    public ICommand CallCommand { [MethodImpl(MethodImplOptions.NoInlining)] get; }

    public ICommand ChooseAClubCommand { [MethodImpl(MethodImplOptions.NoInlining)] get; }

    public ICommand RequestFormCommand { [MethodImpl(MethodImplOptions.NoInlining)] get; }

    /// <summary>
    /// Dials the club number; any failure is shown as an alert and not thrown.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void Call()
    {
        try
        {
            // Keeps only digits and + * # ( ), so "(555) 123-4567" becomes "(555)1234567".
            var fixedClubPhoneNumber = new Regex(@"[^0-9+*#\(\)]").Replace(_clubPhoneNumber, "");
            var strResult = _deviceService.SMSFeature == SMSFeature.Available
                ? $"tel:{fixedClubPhoneNumber}"
                : $"tel://{fixedClubPhoneNumber}";
            // OpenAsync is not awaited, so only errors thrown before it returns are caught below.
            Launcher.OpenAsync(new Uri(strResult));
        }
        catch (Exception e)
        {
            Debug.WriteLine(e);
            // everything done on main thread to elimiate 
            // other apps stacked on top on pickaclub form
            Device.InvokeOnMainThreadAsync(async () =>
            {
                await Shell.Current.ShowAlertAsync(e.Message, "Club Information");
            });
        }
    }
}
