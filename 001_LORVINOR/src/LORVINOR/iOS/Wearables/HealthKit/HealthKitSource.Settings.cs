using LORVINOR.Core;
using Serilog;

namespace LORVINOR.iOS.Wearables.HealthKit
{
	/// <summary>
	/// The source as the settings' switch turns it on and off; the app's store keeps whether it is on.
	/// </summary>
	public partial class HealthKitSource
	{
		public bool IsEnabled => _kvpStoreService.GetValue<string>(SourceStateKey) == nameof(WearableSourceState.Ok);

		public event EventHandler<WearableSourceState> IsEnabledChanged;

		public Task DisconnectWearableSource(DisableWearableSource reason)
		{
			CloseAccess();
			IsEnabledChanged?.Invoke(this, WearableSourceState.Disabled);
			return Task.CompletedTask;
		}

		public void ManualConnect()
		{
			_kvpStoreService.SetValue(SourceStateKey, nameof(WearableSourceState.Ok));
			IsEnabledChanged?.Invoke(this, WearableSourceState.Ok);
		}

		public void OpenPrivacyScreen()
		{
			try
			{
				AppInfo.Current.ShowSettingsUI();
			}
			catch (Exception ex)
			{
				Log.Warning(ex, "The privacy screen could not be opened");
			}
		}
	}
}
