/*
 * Backs a club chooser's "find clubs near me" command. The command checks coarse location
 * permission and requests it if no request is already running. Once permission is granted or
 * limited, it hands off to the subclass hook. A denial goes to the permission service, along with
 * whether a rationale should be shown. From that hook, subclasses call GetCurrentLocation for a
 * high-accuracy fix, which throws when the device cannot detect its location.
 */
using System.Windows.Input;
using Focus.PlanFinder.Constants;
using LORVINOR.Core.Exceptions;
using LORVINOR.Core.Extensions;
using LORVINOR.Core.Interfaces;
using LORVINOR.Forms;
using MvvmHelpers.Commands;

namespace BradeNor.DX.ChooseClub.ViewModels;

public abstract class ChooseAClubViewModelBase : ViewModelBase
{
    /// <summary>
    /// Set while a permission request is in flight, so repeated taps do not start a second request;
    /// RequestPermission clears it on either outcome.
    /// </summary>
    private bool _isPermissionRequesting;
    private readonly ICoarseLocationPermission _coarseLocationPermission;
    private readonly IDeviceGeolocationAvailability _geolocationAvailability;
    private readonly IGeolocation _geolocation;
    private readonly IPermissionService _permissionService;
    protected ICoarseLocationPermission CoarseLocationPermission => _coarseLocationPermission;
    protected IDeviceGeolocationAvailability GeolocationAvailability => _geolocationAvailability;
    protected IGeolocation Geolocation => _geolocation;
    protected IPermissionService PermissionService => _permissionService;
    public ICommand FindClubsNearMeCommand { get; }

    protected ChooseAClubViewModelBase(
        ICoarseLocationPermission coarseLocationPermission,
        IDeviceGeolocationAvailability geolocationAvailability,
        IGeolocation geolocation,
        IPermissionService permissionService)
    {
        _coarseLocationPermission = coarseLocationPermission;
        _geolocationAvailability = geolocationAvailability;
        _geolocation = geolocation;
        _permissionService = permissionService;
        FindClubsNearMeCommand = new MvvmHelpers.Commands.AsyncCommand(OnFindClubsNearMe);
    }

    private async Task OnFindClubsNearMe()
    {
        var permissionStatus = await CoarseLocationPermission.CheckStatusAsync();

        // Limited access counts as granted, so the subclass hook runs without a prompt.
        if (permissionStatus is PermissionStatus.Granted or PermissionStatus.Limited)
        {
            await FindClubsNearMePermissionGranted();
        }
        else if (!_isPermissionRequesting)
        {
            // Taps that arrive while a request is pending and permission is not yet granted fall
            // through and do nothing.
            _isPermissionRequesting = true;
            
            await RequestPermission();
        }
    }

    private async Task RequestPermission()
    {
        var permissionStatus = await CoarseLocationPermission.RequestAsync();

        if (permissionStatus is PermissionStatus.Granted or PermissionStatus.Limited)
        {
            // Cleared before the hook runs, so taps made during the search are no longer ignored.
            _isPermissionRequesting = false;
            await FindClubsNearMePermissionGranted();
        }
        else
        {
            var shouldShowRationale = CoarseLocationPermission.ShouldShowRationale();
            
            await PermissionService.OnRequestLocationTrackingDenied(shouldShowRationale);
            
            // Cleared only after the permission service has handled the denial, so taps in the
            // meantime are ignored.
            _isPermissionRequesting = false;
        }
    }

    protected abstract Task FindClubsNearMePermissionGranted();

    protected async Task<ILocation> GetCurrentLocation()
    {
        // Both checks must pass; otherwise a ClubsAPIException is thrown and no fix is attempted.
        if (!GeolocationAvailability.GeolocationAvailable || !GeolocationAvailability.CanAutoDetectCurrentLocation)
        {
            throw new ClubsAPIException(ExceptionCodes.API_502_B, Strings.CannotDetermineLocation);
        }

        var curLocation = await Geolocation.GetLocationAsync(new GeolocationRequest
        {
            DesiredAccuracy = GeolocationAccuracy.High,
            Timeout = TimeSpan.FromSeconds(Constants.GeolocationDefaultTimeoutSeconds),
        });

        return curLocation.ToILocation();
    }
}
