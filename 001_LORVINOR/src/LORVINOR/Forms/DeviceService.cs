using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.Communication;
using Microsoft.Maui.Devices;
using LORVINOR.Core;
using LORVINOR.Forms;
using LORVINOR.Models;
using System;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;

namespace LORVINOR.Forms {
	public partial class DeviceService : IDeviceService {
		/// <summary>
		/// Heights below 700 count as small, 700 up to below 900 as average, and 900 or more as
		/// neither.
		/// </summary>
		private const double MinimizedScreenSizeThreshold = 700;
		private const double AverageScreenSizeThreshold = 900;
		public static readonly bool IsSmallScreenSize;
		public static readonly bool IsAverageScreenSize;

		private readonly IEssentialsService _essentialsService;

		/// <summary>
		/// Both flags keep their default of false on platforms other than iOS.
		/// </summary>
		static DeviceService() {
			if (DeviceInfo.Platform == DevicePlatform.iOS) {
				var phoneHeight = DeviceDisplay.MainDisplayInfo.Height;
				// Each device with a height smaller than our threshold will get the ApplicationSmallHeight resource set to True
				IsSmallScreenSize = phoneHeight < MinimizedScreenSizeThreshold;
				IsAverageScreenSize = phoneHeight < AverageScreenSizeThreshold && phoneHeight >= MinimizedScreenSizeThreshold;
			}
		}

		public DeviceService(IEssentialsService essentialsService) {
			_essentialsService = essentialsService;
		}

		public void MakeCall(string phoneNumber) {
			var phoneDialer = PhoneDialer;
			if (phoneDialer.IsSupported)
				phoneDialer.Open(phoneNumber);
		}

		/// <summary>
		/// The progress indicator is hidden before the map opens. The open call is not awaited, so
		/// its result and any failure are dropped.
		/// </summary>
		async Task IDeviceService.LaunchUri(double latitude, double longitude) {
			await _essentialsService.ExecuteWithServices(async(services) => {
				await services.Navigation.HideProgress();
			});

			_ = Launcher.OpenAsync(new Uri(string.Format(CultureInfo.InvariantCulture, "geo:{0},{1}", latitude, longitude)));
		}

		async Task<bool> IDeviceService.LaunchUri(string url) {
			//the way we are treating the url elsewhere, the 'pf:' in app scheme 
			//urls are leaking into here, sometimes
			url = url.StartsWith("pf:") ? url[3..] : url;
			Uri uri = null;
			if (!url.StartsWith("http")) {
				// Uri construction sits outside the try, so a malformed url throws to the caller.
				uri = new Uri($"https://{url}");
			}
			else {
				uri = new Uri(url);
			}

			try {
				ThrowExceptionIfNotSupportedScheme(uri);

				// One retry follows a failed open. After that, the answer falls back to whether
				// the link can be opened at all.
				var sucess = await Launcher.OpenAsync(uri);
				if (!sucess) {
					//attempt to call again
					sucess = await Launcher.OpenAsync(uri);
				}

				if (!sucess) {
					//return the result of "CanLaunchDeviceApp"
					return await ((IDeviceService)this).CanLaunchDeviceApp(uri.ToString());
				}

				return sucess;
			}
			catch (Exception ex) {
				TrackError(url, ex);
			}

			return false;
		}

		async Task<bool> IDeviceService.CanLaunchDeviceApp(PreBuiltApps preBuiltApp) {
			switch (preBuiltApp) {
				case PreBuiltApps.AppleWallet:
					// AppleWallet is the only supported app; any other value returns false.
					return await ((IDeviceService)this).CanLaunchDeviceApp("shoebox://");
			}
			return false;
		}

		async Task<bool> IDeviceService.CanLaunchApp(string url) {
			return await ((IDeviceService)this).CanLaunchDeviceApp(url);
		}

		async Task<bool> IDeviceService.CanLaunchDeviceApp(string url) {
			bool canLaunch = false;
			
			url = url.StartsWith("pf:") ? url[3..] : url;
			Uri uri;
			if (!url.StartsWith("http") && !url.Contains("://")) {
				uri = new Uri($"https://{url}");
			}
			else {
				uri = new Uri(url);
			}

			try {
				ThrowExceptionIfNotSupportedScheme(uri);
				canLaunch = await Launcher.CanOpenAsync(uri);

				// Exceptions leave canLaunch at its last value, which is false unless an earlier
				// check succeeded.
				if (!canLaunch) {
					// Retry again (sometimes it can fail on the first attempt)
					canLaunch = await Launcher.CanOpenAsync(uri);
				}
			}
			catch (Exception ex) {
				TrackError(url, ex);
			}

			return canLaunch;
		}

		private void ThrowExceptionIfNotSupportedScheme(Uri uri) {
			var appInfoService = ServiceLocator.GetService<IAppInfoService>();
			// Since LaunchUri can get a lot of different types of data we need to
			// check that is safe (what they recommend for security)
			if (!appInfoService.IsOpenableScheme(uri.Scheme)) {
				// The throw is turned into false by the callers' catch blocks, which also log it.
				throw new Exception($"Forbidden scheme");
			}
		}

		private void TrackError(string url, Exception ex) {
			// The analytics report is not awaited, so it never delays the caller.
			_ = _essentialsService.ExecuteWithServices(async (services) => {
				await services.Analytics.TrackError(url, ex, new Models.ErrorOptions {
					Id = ErrorIds.ItsFishy.ToString()
				});
			});
			System.Diagnostics.Debug.WriteLine(ex.Message);
		}
	}
}
