using CoreLocation;
using Microsoft.Maui.ApplicationModel;
using BradeNor;
using System.Runtime.CompilerServices;

namespace LORVINOR.iOS.Services
{
	/// <summary>
	/// Coarse location maps to when-in-use location access, because iOS has no separate coarse
	/// permission; its status is the location manager's authorization.
	/// </summary>
	public class CoarseLocationPermission : Permissions.LocationWhenInUse, ICoarseLocationPermission
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CoarseLocationPermission() : base()
		{
			 
		}

		public override Task<PermissionStatus> CheckStatusAsync() => Task.FromResult(CLLocationManager.Status switch
		{
			CLAuthorizationStatus.AuthorizedWhenInUse or CLAuthorizationStatus.AuthorizedAlways => PermissionStatus.Granted,
			CLAuthorizationStatus.Denied => PermissionStatus.Denied,
			CLAuthorizationStatus.Restricted => PermissionStatus.Restricted,
			_ => PermissionStatus.Unknown
		});

		/// <summary>
		/// The member is asked once; afterwards their answer stands.
		/// </summary>
		public override Task<PermissionStatus> RequestAsync()
		{
			if (CLLocationManager.Status == CLAuthorizationStatus.NotDetermined)
				new CLLocationManager().RequestWhenInUseAuthorization();
			return CheckStatusAsync();
		}

		/// <summary>
		/// iOS shows no rationale before asking.
		/// </summary>
		public override bool ShouldShowRationale() => false;
	}
}
