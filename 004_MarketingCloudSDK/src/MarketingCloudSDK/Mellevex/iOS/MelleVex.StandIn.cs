// Stand-in for the marketing SDK's native library and for the generated classes of its binding that the
// first commit lacks: the SDK object (MelleVex), its push module and configuration, and the classes that
// the app and the generated code derive from. Nothing native happens: the push module keeps what it is
// given, and starting the SDK checks the push configuration, completes at once and calls back; the
// delegates of its in-app messages and links are kept and logged.
using Foundation;
using MarketingCloudSDK.iOS;
using ObjCRuntime;
using UserNotifications;

namespace MarketingCloudSDK.Mellevex.iOS {
	public interface IMelleVexModuleConfig : INativeObject, IDisposable { }

	public interface IMelleVexModuleIdentity : INativeObject, IDisposable { }

	public interface IMelleVexInAppMessageEventDelegate : INativeObject, IDisposable { }

	/// <summary>The SDK: configure push, then start it with the modules' configurations.</summary>
	public class MelleVex : NSObject {
		public static MelleVex Shared { get; } = new ();

		PushConfigBuilder pushConfiguration;

		public MobilePushSDK Mp { get; } = new MelleVexPUSH (NativeHandle.Zero);

		public MelleVexInApp InApp { get; } = new ();

		public void PushConfigurationBuilder (Action<PushConfigBuilder> configure)
		{
			pushConfiguration = new PushConfigBuilder ();
			configure (pushConfiguration);
		}

		/// <summary>Starts push with the configuration built before; the module's completion gets the result.</summary>
		public void InitializeSdk (MelleVexModuleConfig config)
		{
			if (config is not PushConfig push)
				return;
			var configured = pushConfiguration is { AppId.Length: > 0, AccessToken.Length: > 0, MarketingCloudServerUrl: not null };
			if (configured)
				Mp.Configuration = pushConfiguration;
			push.Completion?.Invoke (configured ? MelleVexOperationResult.Success : MelleVexOperationResult.Error);
		}
	}

	public static class MelleVexModuleConfigBuilder {
		public static MelleVexModuleConfig PushWithPushConfig (Action<MelleVexOperationResult> completion) =>
			new PushConfig { Completion = completion };
	}

	/// <summary>In-app messages: the delegate that the SDK tells when it shows or closes one.</summary>
	public class MelleVexInApp : NSObject {
		MelleVexInAppMessageEventDelegate inAppMessageEventDelegate;

		public MelleVexInAppMessageEventDelegate InAppMessageEventDelegate {
			get => inAppMessageEventDelegate;
			set {
				inAppMessageEventDelegate = value;
				Serilog.Log.Information ("Marketing SDK: in-app message events go to {Delegate}", value?.GetType ().Name);
			}
		}
	}

	public class PushInterface : MobilePushSDK {
		protected PushInterface (NSObjectFlag t) : base (t) { }
		protected internal PushInterface (NativeHandle handle) : base (handle) { }

		public List<string> OpenedInboxMessages { get; } = new ();

		public void TrackInboxMessage (NSString id, NSString token) => OpenedInboxMessages.Add (id);
	}

	public class MelleVexInAppMessageEventDelegate : NSObject, IMelleVexInAppMessageEventDelegate {
		public virtual void Sfmc_didShowInAppMessage (NSDictionary message) { }
		public virtual void Sfmc_didCloseInAppMessage (NSDictionary message) { }
	}

	public abstract class MelleVexURLHandlingDelegate : NSObject {
		public abstract void Type (NSUrl url, string type);
	}

	public class MelleVexLocationDelegate : NSObject { }

	public class MelleVexEngagementEvent : NSObject {
		public MelleVexEngagementEvent () { }
		protected MelleVexEngagementEvent (NSObjectFlag t) : base (t) { }
		protected internal MelleVexEngagementEvent (NativeHandle handle) : base (handle) { }
	}

	public class MelleVexCatalogObjectEvent : MelleVexEngagementEvent {
		protected MelleVexCatalogObjectEvent (NSObjectFlag t) : base (t) { }
		protected internal MelleVexCatalogObjectEvent (NativeHandle handle) : base (handle) { }
	}

	public class MelleVexCartEvent : MelleVexEngagementEvent {
		protected MelleVexCartEvent (NSObjectFlag t) : base (t) { }
		protected internal MelleVexCartEvent (NativeHandle handle) : base (handle) { }
	}

	public class MelleVexBehavior : NSObject { }

	public class MelleVexCatalogObject : NSObject { }

	public class MelleVexLineItem : NSObject { }

	public class MelleVexCompletedCall : NSObject { }

	public class MelleVexWrappedRequest : NSObject { }
}

namespace MarketingCloudSDK.iOS {
	/// <summary>The push module: keeps its configuration, URL handler and the notifications it is handed.</summary>
	public class MobilePushSDK : NSObject {
		protected MobilePushSDK (NSObjectFlag t) : base (t) { }
		protected internal MobilePushSDK (NativeHandle handle) : base (handle) { }

		public PushConfigBuilder Configuration { get; internal set; }

		MarketingCloudSDK.Mellevex.iOS.MelleVexURLHandlingDelegate urlHandler;

		/// <summary>What the links of the SDK's notifications and in-app messages are handed to.</summary>
		public MarketingCloudSDK.Mellevex.iOS.MelleVexURLHandlingDelegate UrlHandler {
			get => urlHandler;
			set {
				urlHandler = value;
				Serilog.Log.Information ("Marketing SDK: links go to {Delegate}", value?.GetType ().Name);
			}
		}

		public Action<string> ApplicationOpenedWithUrl { get; set; }

		public List<UNNotificationResponse> NotificationResponses { get; } = new ();

		public void DidReceiveNotificationResponse (UNNotificationResponse response) => NotificationResponses.Add (response);

		/// <summary>Geofences are refreshed only when the configuration uses location.</summary>
		public int GeofenceRefreshes { get; private set; }

		public void TriggerGeofenceRefresh ()
		{
			if (Configuration?.UseLocation == true)
				GeofenceRefreshes++;
		}
	}

	public class PushConfigBuilder : NSObject {
		public string AccessToken { get; set; }
		public string AppId { get; set; }
		public NSUrl MarketingCloudServerUrl { get; set; }
		public bool UseLocation { get; set; }
	}

	public class PushConfig : MarketingCloudSDK.Mellevex.iOS.MelleVexModuleConfig {
		internal Action<MarketingCloudSDK.Mellevex.iOS.MelleVexOperationResult> Completion { get; init; }
	}
}
