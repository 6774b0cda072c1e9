/*
 * Asks the user for app-tracking authorization only while the status is still undetermined, so
 * later calls return at once without prompting again.
 */
using AppTrackingTransparency;
using Foundation;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;

namespace LORVINOR.iOS.Services
{
	public static class ATTService
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void RequestTracking(bool chain = false)
		{
			if (!ATTrackingManager.TrackingAuthorizationStatus.Equals(ATTrackingManagerAuthorizationStatus.NotDetermined))
				return;

			var tcs = new TaskCompletionSource<bool>();
			ATTrackingManager.RequestTrackingAuthorization((r) => tcs.TrySetResult(true));
		}
	}
}
