/*
 * Declares managed C# peers for a group of Objective-C classes. Each peer is registered under its
 * native class name as a wrapper, and Export attributes tie its methods, init constructors and
 * property accessors to selectors. The selector strings, not the C# names, decide what the runtime
 * dispatches, so parameters must stay in the order of the selector's colon-separated parts. The
 * event classes form chains: preorder and purchase events derive from MelleVexOrderEvent, cart
 * events from MelleVexCartEvent, and the quick-view event from MelleVexCatalogObjectEvent. Each of
 * these offers an init selector, a designated initializer taking its payload, and NSObjectFlag and
 * NativeHandle constructors. MelleVexPUSH gathers configuration setters, tracking calls and
 * callback registration behind one type derived from PushInterface, and no class declares managed
 * fields.
 */
namespace MarketingCloudSDK.Mellevex.iOS {
	/// <summary>
	/// Passing true as the second Register argument marks this as a wrapper for an existing native
	/// class named MelleVexLogOutputter, so the runtime binds to that class instead of creating
	/// one; changing the string breaks the link.
	/// </summary>
	[global::Foundation.Register ("MelleVexLogOutputter", true)]
	public unsafe class MelleVexLogOutputter : global::Foundation.NSObject {
		/// <summary>
		/// The four colon-separated parts of the selector bind to level, subsystem, category and
		/// message by position. Reordering the C# parameters without changing the Export string
		/// would route values into the wrong slots.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::Foundation.Export ("outWithLevel:subsystem:category:message:")]
		public virtual void OutWithLevel (global::MarketingCloudSDK.Mellevex.iOS.MelleVexLogLevel level, string subsystem, global::MarketingCloudSDK.Mellevex.iOS.MelleVexLoggerCategory category, string message)
		{
		}

	} /* class MelleVexLogOutputter */
}
namespace MarketingCloudSDK.Mellevex.iOS {
	/// <summary>
	/// MelleVexMessage adds no members of its own here, so it only serves as a managed handle for
	/// the native class of this name.
	/// </summary>
	[global::Foundation.Register ("MelleVexMessage", true)]
	public unsafe class MelleVexMessage : global::Foundation.NSObject {
	} /* class MelleVexMessage */
}
namespace MarketingCloudSDK.Mellevex.iOS {
	/// <summary>
	/// The Protocol attribute marks this as the managed model of an Objective-C protocol, paired
	/// with its IMelleVexModuleConfig interface, not as an ordinary class.
	/// </summary>
	[global::Foundation.Protocol]
	[global::Foundation.Register ("MelleVexModuleConfig", true)]
	public unsafe class MelleVexModuleConfig : global::Foundation.NSObject, global::MarketingCloudSDK.Mellevex.iOS.IMelleVexModuleConfig {
	} /* class MelleVexModuleConfig */
}
namespace MarketingCloudSDK.Mellevex.iOS {
	/// <summary>
	/// This is the managed model of a native protocol, so implementers should go through the
	/// IMelleVexModuleIdentity interface.
	/// </summary>
	[global::Foundation.Protocol, global::Foundation.Register ("MelleVexModuleIdentity", true)]
	public unsafe class MelleVexModuleIdentity : global::Foundation.NSObject, global::MarketingCloudSDK.Mellevex.iOS.IMelleVexModuleIdentity {
	} /* class MelleVexModuleIdentity */
}
namespace MarketingCloudSDK.Mellevex.iOS {
	/// <summary>
	/// MelleVexModuleLogger is registered as a wrapper and implements ILogger. Its four level
	/// methods share one shape, a MelleVexLoggerCategory followed by a message string.
	/// </summary>
	[global::Foundation.Register ("MelleVexModuleLogger", true)]
	public unsafe class MelleVexModuleLogger : global::Foundation.NSObject, global::MarketingCloudSDK.Mellevex.iOS.ILogger {
		/// <summary>
		/// Debug, error, fault and warning differ only in their selector, so choosing the C# method
		/// is the only thing that picks the native level. BindingImpl marks the member as generated
		/// binding code that the build's optimizer may treat as such.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::Foundation.Export ("debugWithCategory:message:")]
		public virtual void DebugWithCategory (global::MarketingCloudSDK.Mellevex.iOS.MelleVexLoggerCategory category, string message)
		{
		}

		/// <summary>
		/// Same category-then-message shape as DebugWithCategory, exported under
		/// errorWithCategory:message:.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::Foundation.Export ("errorWithCategory:message:")]
		public virtual void ErrorWithCategory (global::MarketingCloudSDK.Mellevex.iOS.MelleVexLoggerCategory category, string message)
		{
		}

		/// <summary>
		/// Exported under faultWithCategory:message:, with the same two parameters in the same
		/// order as the other level methods.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::Foundation.Export ("faultWithCategory:message:")]
		public virtual void FaultWithCategory (global::MarketingCloudSDK.Mellevex.iOS.MelleVexLoggerCategory category, string message)
		{
		}

		/// <summary>
		/// setWithRedactedValues: is a selector separate from the property setter's
		/// setRedactedValues:, though both take a string array. Renaming one Export does not touch
		/// the other.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::Foundation.Export ("setWithRedactedValues:")]
		public virtual void SetWithRedactedValues (string[] redactedValues)
		{
		}

		/// <summary>
		/// The fourth level method, exported under warningWithCategory:message:.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::Foundation.Export ("warningWithCategory:message:")]
		public virtual void WarningWithCategory (global::MarketingCloudSDK.Mellevex.iOS.MelleVexLoggerCategory category, string message)
		{
		}

		/// <summary>
		/// The setter hands the redacted values to the native logger; the getter is what ILogger
		/// requires.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual string[] RedactedValues {
			// ArgumentSemantic.Copy declares copy semantics for the native property on both
			// accessors. The set selector follows the Objective-C convention of prefixing "set" to
			// the getter name redactedValues. The getter's collection expression yields a
			// zero-length array whatever the setter received, so callers must not index into it.
			[global::Foundation.Export ("setRedactedValues:", global::ObjCRuntime.ArgumentSemantic.Copy)]
			set {
			}
			// No native logger holds any values here.
			[global::Foundation.Export ("redactedValues", global::ObjCRuntime.ArgumentSemantic.Copy)]
			get => [];
		}
	} /* class MelleVexModuleLogger */
}
namespace MarketingCloudSDK.Mellevex.iOS {
	/// <summary>
	/// Registered as a wrapper for the native MelleVexNetworkManager, exposing one exported call
	/// that takes a wrapped request.
	/// </summary>
	[global::Foundation.Register ("MelleVexNetworkManager", true)]
	public unsafe class MelleVexNetworkManager : global::Foundation.NSObject {
		/// <summary>
		/// The completion handler receives a MelleVexCompletedCall. The delegate must stay
		/// reachable until the native side invokes it, because it runs after ExecuteAsync has
		/// returned.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::Foundation.Export ("executeAsync:completionHandler:")]
		public virtual void ExecuteAsync (global::MarketingCloudSDK.Mellevex.iOS.MelleVexWrappedRequest wrappedRequest, global::System.Action<global::MarketingCloudSDK.Mellevex.iOS.MelleVexCompletedCall> completionHandler)
		{
		}
	} /* class MelleVexNetworkManager */
}
namespace MarketingCloudSDK.Mellevex.iOS {
	/// <summary>
	/// MelleVexOrder is what both order events take in their initWithOrder constructors.
	/// </summary>
	[global::Foundation.Register ("MelleVexOrder", true)]
	public unsafe class MelleVexOrder : global::Foundation.NSObject {
	} /* class MelleVexOrder */
}
namespace MarketingCloudSDK.Mellevex.iOS {
	/// <summary>
	/// This is the shared base for the preorder and purchase order events, and it derives from
	/// MelleVexEngagementEvent.
	/// </summary>
	[global::Foundation.Register ("MelleVexOrderEvent", true)]
	public unsafe class MelleVexOrderEvent : global::MarketingCloudSDK.Mellevex.iOS.MelleVexEngagementEvent {
	} /* class MelleVexOrderEvent */
}
namespace MarketingCloudSDK.Mellevex.iOS {
	/// <summary>
	/// Wraps the native MelleVexPreorderEvent, one of the two concrete subclasses of
	/// MelleVexOrderEvent.
	/// </summary>
	[global::Foundation.Register ("MelleVexPreorderEvent", true)]
	public unsafe class MelleVexPreorderEvent : global::MarketingCloudSDK.Mellevex.iOS.MelleVexOrderEvent {
		/// <summary>
		/// This constructor has no base(...) clause, so C# runs MelleVexOrderEvent's parameterless
		/// constructor before it; the Export maps the plain init selector here. EditorBrowsable
		/// Advanced hides it from default IntelliSense listings.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::Foundation.Export ("init")]
		public MelleVexPreorderEvent ()
		{
		}

		/// <summary>
		/// By Xamarin convention, subclasses chain to the NSObjectFlag constructor when they do
		/// their own native initialization and this level must not.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected MelleVexPreorderEvent (global::Foundation.NSObjectFlag t)
		{
		}

		/// <summary>
		/// The runtime calls the NativeHandle constructor to build a managed peer around a native
		/// object that already exists. Being protected internal, it is reachable from this assembly
		/// and from subclasses.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal MelleVexPreorderEvent (global::ObjCRuntime.NativeHandle handle)
		{
		}

		/// <summary>
		/// DesignatedInitializer marks initWithOrder: as the designated initializer, so any
		/// initializer a subclass adds should end up chaining to it. The single MelleVexOrder
		/// argument fills the selector's only colon slot.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::Foundation.Export ("initWithOrder:")]
		[global::ObjCRuntime.DesignatedInitializer]
		public MelleVexPreorderEvent (global::MarketingCloudSDK.Mellevex.iOS.MelleVexOrder order)
		{
		}
	} /* class MelleVexPreorderEvent */
}
namespace MarketingCloudSDK.Mellevex.iOS {
	/// <summary>
	/// Mirrors MelleVexPreorderEvent member for member with the same base, so the registered native
	/// class name is the only thing that tells the two event kinds apart.
	/// </summary>
	[global::Foundation.Register ("MelleVexPurchaseOrderEvent", true)]
	public unsafe class MelleVexPurchaseOrderEvent : global::MarketingCloudSDK.Mellevex.iOS.MelleVexOrderEvent {
		/// <summary>
		/// Maps the init selector; like the preorder event, it implicitly runs MelleVexOrderEvent's
		/// parameterless constructor first.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::Foundation.Export ("init")]
		public MelleVexPurchaseOrderEvent ()
		{
		}

		/// <summary>
		/// The NSObjectFlag form lets a subclass chain here without picking an initializer at this
		/// level.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected MelleVexPurchaseOrderEvent (global::Foundation.NSObjectFlag t)
		{
		}

		/// <summary>
		/// Used by the runtime when it wraps an existing native purchase order event in a managed
		/// object.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal MelleVexPurchaseOrderEvent (global::ObjCRuntime.NativeHandle handle)
		{
		}

		/// <summary>
		/// Designated initializer, taking the same MelleVexOrder type as the preorder event, so one
		/// order object can feed either event.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::Foundation.Export ("initWithOrder:")]
		[global::ObjCRuntime.DesignatedInitializer]
		public MelleVexPurchaseOrderEvent (global::MarketingCloudSDK.Mellevex.iOS.MelleVexOrder order)
		{
		}
	} /* class MelleVexPurchaseOrderEvent */
}
namespace MarketingCloudSDK.Mellevex.iOS {
	/// <summary>
	/// MelleVexPUSH derives from PushInterface and forwards both of its bridging constructors to
	/// it, so the base class sets up the native side.
	/// </summary>
	[global::Foundation.Register ("MelleVexPUSH", true)]
	public unsafe class MelleVexPUSH : global::MarketingCloudSDK.Mellevex.iOS.PushInterface {
		/// <summary>
		/// MelleVexPUSH declares no public constructor, so C# code cannot create one with new.
		/// Instances come from the runtime through the NativeHandle constructor, or from subclasses
		/// through this one.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected MelleVexPUSH (global::Foundation.NSObjectFlag t) : base (t)
		{
		}

		/// <summary>
		/// Lets the runtime wrap a native MelleVexPUSH object; the handle goes straight to
		/// PushInterface.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal MelleVexPUSH (global::ObjCRuntime.NativeHandle handle) : base (handle)
		{
		}

		/// <summary>
		/// LocationEnabled has only a setter, so assigning it compiles but reading it does not. The
		/// Export sits on the set accessor rather than on the property.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual bool LocationEnabled {
			[global::Foundation.Export ("setLocationEnabled:")]
			set {
			}
		}

		/// <summary>
		/// SetAnalyticsEnabled and SetPiAnalyticsEnabled both take a bool named analyticsEnabled
		/// but are separate selectors, so calling one does not set the other.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::Foundation.Export ("setAnalyticsEnabled:")]
		public virtual void SetAnalyticsEnabled (bool analyticsEnabled)
		{
		}

		/// <summary>
		/// Write-only like LocationEnabled, taking a UNNotificationRequest from Apple's
		/// UserNotifications framework.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual global::UserNotifications.UNNotificationRequest NotificationRequest {
			[global::Foundation.Export ("setNotificationRequest:")]
			set {
			}
		}

		/// <summary>
		/// Write-only NSDictionary property; the type system does not restrict which keys the
		/// dictionary holds.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual global::Foundation.NSDictionary NotificationUserInfo {
			[global::Foundation.Export ("setNotificationUserInfo:")]
			set {
			}
		}

		/// <summary>
		/// Some toggles here are write-only properties (PushEnabled, LocationEnabled) and others
		/// are methods (SetInboxEnabled, SetAnalyticsEnabled), so the call is written as an
		/// assignment for the first kind and as a method call for the second.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		public virtual bool PushEnabled {
			[global::Foundation.Export ("setPushEnabled:")]
			set {
			}
		}

		/// <summary>
		/// Takes a single bool and maps to setDebugLoggingEnabled:.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::Foundation.Export ("setDebugLoggingEnabled:")]
		public virtual void SetDebugLoggingEnabled (bool enabled)
		{
		}

		/// <summary>
		/// The token is typed NSData, raw bytes, so a hex or Base64 string has to be converted back
		/// to bytes before it is passed.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::Foundation.Export ("setDeviceToken:")]
		public virtual void SetDeviceToken (global::Foundation.NSData deviceToken)
		{
		}

		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::Foundation.Export ("setEventDelegate:")]
		public virtual void SetEventDelegate (global::MarketingCloudSDK.Mellevex.iOS.MelleVexInAppMessageEventDelegate @delegate)
		{
		}

		/// <summary>
		/// Boolean setter for the inbox, exported as a method rather than a property.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::Foundation.Export ("setInboxEnabled:")]
		public virtual void SetInboxEnabled (bool inboxEnabled)
		{
		}

		/// <summary>
		/// Takes a MelleVexLocationDelegate, a separate type from the in-app and URL-handling
		/// delegates, so the three setters cannot be given each other's objects.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::Foundation.Export ("setLocationDelegate:")]
		public virtual void SetLocationDelegate (global::MarketingCloudSDK.Mellevex.iOS.MelleVexLocationDelegate @delegate)
		{
		}

		/// <summary>
		/// Distinct from SetAnalyticsEnabled despite the shared parameter name; see above.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::Foundation.Export ("setPiAnalyticsEnabled:")]
		public virtual void SetPiAnalyticsEnabled (bool analyticsEnabled)
		{
		}

		/// <summary>
		/// The callback is a managed Action that receives an NSDictionary.
		/// UnsetRegistrationCallback is the matching selector that takes no arguments.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::Foundation.Export ("setRegistrationCallback:")]
		public virtual void SetRegistrationCallback (global::System.Action<global::Foundation.NSDictionary> registrationCallback)
		{
		}

		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::Foundation.Export ("setURLHandlingDelegate:")]
		public virtual void SetURLHandlingDelegate (global::MarketingCloudSDK.Mellevex.iOS.MelleVexURLHandlingDelegate @delegate)
		{
		}

		/// <summary>
		/// The message id goes in as a plain string in the selector's single slot.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::Foundation.Export ("showInAppMessageWithMessageId:")]
		public virtual void ShowInAppMessageWithMessageId (string messageId)
		{
		}

		/// <summary>
		/// Selectors with no parameters carry no colon, as here and in stopWatchingLocation and
		/// tearDown.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::Foundation.Export ("startWatchingLocation")]
		public virtual void StartWatchingLocation ()
		{
		}

		/// <summary>
		/// Counterpart of StartWatchingLocation, with no arguments.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::Foundation.Export ("stopWatchingLocation")]
		public virtual void StopWatchingLocation ()
		{
		}

		/// <summary>
		/// Takes no arguments and returns nothing, so the caller gets no result back from the call.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::Foundation.Export ("tearDown")]
		public virtual void TearDown ()
		{
		}

		/// <summary>
		/// TrackCartContents and TrackCartConversion both take an untyped NSDictionary, so passing
		/// an order dictionary to the cart method, or the reverse, compiles without complaint.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::Foundation.Export ("trackCartContents:")]
		public virtual void TrackCartContents (global::Foundation.NSDictionary cartDictionary)
		{
		}

		/// <summary>
		/// Takes the order dictionary; see TrackCartContents for why the compiler cannot tell the
		/// two apart.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::Foundation.Export ("trackCartConversion:")]
		public virtual void TrackCartConversion (global::Foundation.NSDictionary orderDictionary)
		{
		}

		/// <summary>
		/// The inbox message also travels as an NSDictionary rather than as a typed object.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::Foundation.Export ("trackMessageOpened:")]
		public virtual void TrackMessageOpened (global::Foundation.NSDictionary inboxMessage)
		{
		}

		/// <summary>
		/// All four parameters are strings bound by position to url:title:item:search:, so swapping
		/// title and item, for example, compiles silently and sends each value to the other slot.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::Foundation.Export ("trackPageViewWithUrl:title:item:search:")]
		public virtual void TrackPageViewWithUrl (string url, string title, string item, string search)
		{
		}

		/// <summary>
		/// Argument-less counterpart of SetRegistrationCallback.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::Foundation.Export ("unsetRegistrationCallback")]
		public virtual void UnsetRegistrationCallback ()
		{
		}
	} /* class MelleVexPUSH */
}
namespace MarketingCloudSDK.Mellevex.iOS {
	/// <summary>
	/// The constructors of this event pass NSObjectFlag.Empty to the base class, so
	/// MelleVexCatalogObjectEvent runs no native init of its own. The initializer chosen here is
	/// the one that runs.
	/// </summary>
	[global::Foundation.Register ("MelleVexQuickViewCatalogObjectEvent", true)]
	public unsafe class MelleVexQuickViewCatalogObjectEvent : global::MarketingCloudSDK.Mellevex.iOS.MelleVexCatalogObjectEvent {
		/// <summary>
		/// Maps the init selector; as with every constructor in this class that does not take a
		/// flag or handle, it hands NSObjectFlag.Empty to MelleVexCatalogObjectEvent.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::Foundation.Export ("init")]
		public MelleVexQuickViewCatalogObjectEvent () : base (global::Foundation.NSObjectFlag.Empty)
		{
		}

		/// <summary>
		/// Forwards the flag unchanged, so a further subclass can also skip initialization at this
		/// level.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected MelleVexQuickViewCatalogObjectEvent (global::Foundation.NSObjectFlag t) : base (t)
		{
		}

		/// <summary>
		/// Passes the handle to MelleVexCatalogObjectEvent so the runtime can wrap an existing
		/// native quick-view event.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal MelleVexQuickViewCatalogObjectEvent (global::ObjCRuntime.NativeHandle handle) : base (handle)
		{
		}

		/// <summary>
		/// The designated initializer taking the MelleVexCatalogObject payload; its base call also
		/// passes NSObjectFlag.Empty rather than the catalog object.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::Foundation.Export ("initWithCatalogObject:")]
		[global::ObjCRuntime.DesignatedInitializer]
		public MelleVexQuickViewCatalogObjectEvent (global::MarketingCloudSDK.Mellevex.iOS.MelleVexCatalogObject catalogObject) : base (global::Foundation.NSObjectFlag.Empty)
		{
		}
	} /* class MelleVexQuickViewCatalogObjectEvent */
}
namespace MarketingCloudSDK.Mellevex.iOS {
	/// <summary>
	/// Wraps the native MelleVexRemoveFromCartEvent as a subclass of MelleVexCartEvent.
	/// </summary>
	[global::Foundation.Register ("MelleVexRemoveFromCartEvent", true)]
	public unsafe class MelleVexRemoveFromCartEvent : global::MarketingCloudSDK.Mellevex.iOS.MelleVexCartEvent {
		/// <summary>
		/// Passing NSObjectFlag.Empty keeps MelleVexCartEvent from running its own native init.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::Foundation.Export ("init")]
		public MelleVexRemoveFromCartEvent () : base (global::Foundation.NSObjectFlag.Empty)
		{
		}

		/// <summary>
		/// Forwards the flag to MelleVexCartEvent so deeper subclasses can skip initialization here
		/// too.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected MelleVexRemoveFromCartEvent (global::Foundation.NSObjectFlag t) : base (t)
		{
		}

		/// <summary>
		/// Passes the handle straight to MelleVexCartEvent for wrapping an existing native object.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal MelleVexRemoveFromCartEvent (global::ObjCRuntime.NativeHandle handle) : base (handle)
		{
		}

		/// <summary>
		/// initWithLineItem: takes one MelleVexLineItem, whereas MelleVexReplaceCartEvent's
		/// initWithLineItems: takes an array; the two selectors differ by a single trailing "s".
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::Foundation.Export ("initWithLineItem:")]
		[global::ObjCRuntime.DesignatedInitializer]
		public MelleVexRemoveFromCartEvent (global::MarketingCloudSDK.Mellevex.iOS.MelleVexLineItem lineItem) : base (global::Foundation.NSObjectFlag.Empty)
		{
		}
	} /* class MelleVexRemoveFromCartEvent */
}
namespace MarketingCloudSDK.Mellevex.iOS {
	/// <summary>
	/// Wraps the native MelleVexReplaceCartEvent, a sibling of the remove-from-cart event under
	/// MelleVexCartEvent.
	/// </summary>
	[global::Foundation.Register ("MelleVexReplaceCartEvent", true)]
	public unsafe class MelleVexReplaceCartEvent : global::MarketingCloudSDK.Mellevex.iOS.MelleVexCartEvent {
		/// <summary>
		/// Same pattern as the other cart event: the init selector maps here and the base receives
		/// NSObjectFlag.Empty.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::Foundation.Export ("init")]
		public MelleVexReplaceCartEvent () : base (global::Foundation.NSObjectFlag.Empty)
		{
		}

		/// <summary>
		/// Forwards the flag to MelleVexCartEvent unchanged.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected MelleVexReplaceCartEvent (global::Foundation.NSObjectFlag t) : base (t)
		{
		}

		/// <summary>
		/// Runtime entry point for wrapping an existing native replace-cart event.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal MelleVexReplaceCartEvent (global::ObjCRuntime.NativeHandle handle) : base (handle)
		{
		}

		/// <summary>
		/// The designated initializer takes an array of line items; its base call passes
		/// NSObjectFlag.Empty rather than the array.
		/// </summary>
		[global::ObjCRuntime.BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
		[global::Foundation.Export ("initWithLineItems:")]
		[global::ObjCRuntime.DesignatedInitializer]
		public MelleVexReplaceCartEvent (global::MarketingCloudSDK.Mellevex.iOS.MelleVexLineItem[] lineItems) : base (global::Foundation.NSObjectFlag.Empty)
		{
		}
	} /* class MelleVexReplaceCartEvent */
}
