/*
 * iOS singleton, created in the static constructor, that bridges Marketing Cloud push and inbox
 * calls. It turns the device token into a hex string, forwards push payloads to the messenger, and
 * shuts down or restarts the SDK. The inbox refresh observer added in the constructor is removed
 * again in Shutdown.
 */
using System;
using CoreFoundation;
using Foundation;
using Microsoft.Maui.Controls;
using Mobile_SDK_Xamarin.Library;
using LORVINOR.Core;
using LORVINOR.Core.Salesforce;
using UIKit;
using UserNotifications;

namespace LORVINOR.iOS.Services.Salesforce;

public partial class SalesforceService : SalesforceServiceBase, ISalesforceService
{
	/// <summary>
	/// Runs once for the type. With the constructor private, this assignment creates the only
	/// instance.
	/// </summary>
	static SalesforceService()
	{
		instance = new SalesforceService();
	}

	private SalesforceService()
	{
		// The inbox observer is added only if the inbox is available at construction. Shutdown
		// removes it using the same selector name and object.
		if (IsInboxAvailable)
		{
			NSNotificationCenter.DefaultCenter.AddObserver(this, new ObjCRuntime.Selector("InboxMessagesRefreshComplete:"), null, MCLogicCenter.SdkStatus.Inbox());
		}
	}

	public void RegisterPushTokenAsync(object token)
	{
		try
		{
			// If token is not NSData, the as-cast yields null and ToArray throws; the catch below
			// logs that exception.
			byte[] bytes = (token as NSData).ToArray();
			// Produces uppercase hex without dashes, so bytes 0x0A 0xFF become "0AFF".
			string msgToken = BitConverter.ToString(bytes).Replace("-", "");
			(MarketingCloud.MessengerInstance as MarketingCloudMessenger)?.RegisterPushTokenAsync(msgToken);
		}
		catch (Exception value)
		{
			Console.WriteLine(value);
		}
	}

	[Export("InboxMessagesRefreshComplete:")]
	private void InboxMessagesRefreshComplete(NSNotification nSNotification)
	{
	}

	public void HandlePushDataAsync(NSDictionary userInfo)
	{
		// A null payload is only logged and is not forwarded.
		if (userInfo == null)
		{
			Console.WriteLine("No payload received.");
		}
		else
		{
			(MarketingCloud.MessengerInstance as MarketingCloudMessenger)?.HandlePushDataAsync(userInfo);
		}
	}

	public void Shutdown()
	{
		// Unsubscribes both MessagingCenter messages, removes the inbox observer and then shuts
		// down the SDK, in that order.
		MessagingCenter.Unsubscribe<object, bool>(this, "MCInitializeComplete");
		MessagingCenter.Unsubscribe<object>(this, "MCmNotificationReceived");
		NSNotificationCenter.DefaultCenter.RemoveObserver(this, "InboxMessagesRefreshComplete:", MCLogicCenter.SdkStatus.Inbox());
		MCLogicCenter.Sdk.Shutdown();
	}

	public void Restart()
	{
		// Shuts down first only when inCloudConfigured is set. Initialization runs again in either
		// case.
		if (inCloudConfigured)
		{
			Shutdown();
		}
		InitializeMarketingCloudAsync();
	}

	private void MarketingCloudInitializeComplete(bool result)
	{
	}

	protected override void NativeShowInAppMessage(string messageId)
	{
	}

	/// <summary>
	/// Explicit interface event backed by the appInboxStateChanged field, so subscribers through
	/// ISalesforceService share that delegate.
	/// </summary>
	event EventHandler<AppInboxStateChangedEventArgs> ISalesforceService.AppInboxStateChanged
	{
		add
		{
			appInboxStateChanged += value;
		}
		remove
		{
			appInboxStateChanged -= value;
		}
	}

	/// <summary>
	/// Reachable only through the interface. It opens the inbox rather than showing a specific
	/// message.
	/// </summary>
	void ISalesforceService.ShowInAppMessage()
	{
		base.Inbox.ShowInbox();
	}
}
