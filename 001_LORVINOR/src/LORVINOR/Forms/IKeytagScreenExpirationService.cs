namespace LORVINOR.Forms;

/// <summary>
/// This service is used to manage expiring keytag screens.  This should be scoped per ViewModel/page
/// that references a keytag, and is no longer accurate when the user leaves the page.  As such, when the
/// page is removed in DisAppearing or unloading, the Cleanup() method should be called to remove any expiration timers, views, etc.
///
/// In LaunchPad DXKeytagPage contains this as an example.  DXKeytagPage view is referenced as an example for context
/// </summary>
public interface IKeytagScreenExpirationService
{
	/// <summary>
	/// This is set true when the keytag has expired
	/// In the case of DXKeytagPage, this would replace the QR code and keytag screen refreshing with from the
	/// API with an instructional expired keytag.
	/// </summary>
	bool IsExpired { get; }

	/// <summary>
	/// This should be called every time we set or refresh the new keytag QR code.
	/// </summary>
	/// <param name="finishedCallback">Callback on timer finished</param>
	void RestartTimer(Action finishedCallback);

	/// <summary>
	/// This is to be called only when the timer is no longer needed because the user is not on a screen
	/// that has a visible QR code and active timer
	/// for example, if they leave the page either with the back button or in the application
	/// in DXKeytagPage leaves DisAppearing is a decent place to catch this.
	/// </summary>
	void DisposeTimer();

	/// <summary>
	/// This can be called to handle the behavior when the timer has expired.
	/// </summary>
	/// <returns>True if we closed the QR code page due to an expired keytag.</returns>
	bool CloseKeytagIfExpired();

	/// <summary>
	/// This should be called when the ViewModel or Page is no longer going to be used.
	/// </summary>
	void Cleanup();
}
