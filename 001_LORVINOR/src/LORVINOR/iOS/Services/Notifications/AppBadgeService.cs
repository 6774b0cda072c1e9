/*
 * Clears the app icon's badge by setting the shared application's badge number to zero, and
 * returns a task that has already completed.
 */
using System.Runtime.CompilerServices;

using LORVINOR.Core.Interfaces;

using UIKit;

using System.Timers;

namespace LORVINOR.iOS.Services.Notifications
{
    public class AppBadgeService : IAppBadgeService
    {
        public int BadgeCount
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {}
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Start(double badgeUpdateInterval) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Stop() { }

		public Task ClearBadgeAsync()
		{
			// Zero removes the number from the app icon.
			UIApplication.SharedApplication.ApplicationIconBadgeNumber = 0;
			return Task.CompletedTask;
		}
    }
}
