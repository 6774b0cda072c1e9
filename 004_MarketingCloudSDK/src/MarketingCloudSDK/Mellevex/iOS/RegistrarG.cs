/*
 * Exposes a native iOS library to C#. It offers extension methods on UIViewController and on an
 * in-app-message delegate interface, string constants read from the app's own binary, and static
 * entry points that let native blocks call managed Action delegates. It also declares interfaces
 * that map C# members to Objective-C selectors. The constants resolve through the handle held in
 * Libraries.__Internal and cache the result in private static fields, so each symbol lookup runs
 * on first access. Block callbacks travel from native code into an Invoke method, which recovers
 * the managed delegate stored in the block, converts each raw argument to its managed type, and
 * then calls the delegate.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ObjCRuntime;
using MarketingCloudSDK.Mellevex.iOS;
using Foundation;
#nullable enable
namespace MarketingCloudSDK.Mellevex.iOS {
	public static unsafe class UIViewController_ {
		/// <summary>
		/// Holds the Objective-C class handle for UIViewController, looked up by name once when the
		/// type is initialized.
		/// </summary>
		[BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable|global::ObjCRuntime.BindingImplOptions.GeneratedCode)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("UIViewController");
		[Export ("swizzleViewDidAppearForScreenTracking")]
		[BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable|global::ObjCRuntime.BindingImplOptions.GeneratedCode)]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static void SwizzleViewDidAppearForScreenTracking (this UIKit.UIViewController This)
		{
		}
	}
}
namespace MarketingCloudSDK.Mellevex.iOS {
	public static unsafe class MelleVexInAppMessageEventDelegate_Extensions {
		[BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable|global::ObjCRuntime.BindingImplOptions.GeneratedCode)]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static void Sfmc_didShowInAppMessage (this IMelleVexInAppMessageEventDelegate This, NSDictionary message)
		{
		}
		[BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable|global::ObjCRuntime.BindingImplOptions.GeneratedCode)]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static void Sfmc_didCloseInAppMessage (this IMelleVexInAppMessageEventDelegate This, NSDictionary message)
		{
		}
	}
}
namespace MarketingCloudSDK.Mellevex.iOS {
	public static unsafe class Constants {
		/// <summary>
		/// The getter looks up the exported symbol in the app's own binary on first access and
		/// caches the NSString. If the lookup yields null, the field stays null and the lookup runs
		/// again on the next access.
		/// </summary>
		[Field ("kSFKeychainItemExceptionErrorCodeKey", "__Internal")]
		public static Foundation.NSString kSFKeychainItemExceptionErrorCodeKey {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get {
				if (_kSFKeychainItemExceptionErrorCodeKey is null)
					_kSFKeychainItemExceptionErrorCodeKey = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kSFKeychainItemExceptionErrorCodeKey")!;
				return _kSFKeychainItemExceptionErrorCodeKey;
			}
		}
		/// <summary>
		/// Uses the same lazy lookup and caching as the error-code key, with its own symbol name
		/// and backing field.
		/// </summary>
		[Field ("kSFKeychainItemExceptionType", "__Internal")]
		public static Foundation.NSString kSFKeychainItemExceptionType {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get {
				if (_kSFKeychainItemExceptionType is null)
					_kSFKeychainItemExceptionType = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kSFKeychainItemExceptionType")!;
				return _kSFKeychainItemExceptionType;
			}
		}
		/// <summary>
		/// These are the backing caches for the two constants, and null means not yet resolved.
		/// </summary>
		[BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable|global::ObjCRuntime.BindingImplOptions.GeneratedCode)]
		static Foundation.NSString? _kSFKeychainItemExceptionErrorCodeKey;
		[BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable|global::ObjCRuntime.BindingImplOptions.GeneratedCode)]
		static Foundation.NSString? _kSFKeychainItemExceptionType;
	}
}
namespace ObjCRuntime {
	/// <summary>
	/// Each pair below is a Cdecl delegate and a static class. The delegate describes a native
	/// block's call signature, whose first argument is the block itself. The class's Invoke is the
	/// unmanaged entry point that native code calls when the block runs.
	/// </summary>
	[BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable|global::ObjCRuntime.BindingImplOptions.GeneratedCode)]
	static unsafe class Trampolines {
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (System.Action<UIKit.UIBackgroundFetchResult>))]
		internal delegate void DActionArity1V0 (/* block */ IntPtr block,  /* UIBackgroundFetchResult */ nuint obj);
		internal static class SDActionArity1V0 {
			[UnmanagedCallersOnly ()]
			[MethodImpl (MethodImplOptions.NoInlining)]
			[Preserve (Conditional=true)]
			internal static void Invoke (IntPtr block, nuint obj)
			{
				// The managed Action was stored in the block when the block was created, and
				// GetTarget recovers it so the native call reaches the C# callback.
				var del = BlockLiteral.GetTarget<Action<UIKit.UIBackgroundFetchResult>> (block);
				// With no recoverable delegate, the call returns without doing anything.
				if (del is not null) {
					// The native value arrives as a pointer-sized unsigned integer and is cast
					// straight to the enum, so the number passes through unchanged, for example 1
					// becomes (UIBackgroundFetchResult)1.
					del (
						(UIKit.UIBackgroundFetchResult) obj);
				}
			}
		}
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (System.Action<Foundation.NSDictionary>))]
		internal delegate void DActionArity1V1 (/* block */ IntPtr block,  /* Foundation.NSDictionary */ NativeHandle obj);
		internal static class SDActionArity1V1 {
			[UnmanagedCallersOnly ()]
			[MethodImpl (MethodImplOptions.NoInlining)]
			[Preserve (Conditional=true)]
			internal static void Invoke (IntPtr block, NativeHandle obj)
			{
				var del = BlockLiteral.GetTarget<Action<global::Foundation.NSDictionary>> (block);
				if (del is not null) {
					// The native handle is turned into its managed NSDictionary wrapper before the
					// callback sees it.
					del (
						Runtime.GetNSObject<Foundation.NSDictionary> (obj) !);
				}
			}
		}
		/// <summary>
		/// This has the same native signature as DActionArity1V1 and the same conversion in Invoke,
		/// without the UserDelegateType attribute.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		internal delegate void DActionArity1V2 (/* block */ IntPtr block,  /* Foundation.NSDictionary */ NativeHandle obj);
		internal static class SDActionArity1V2 {
			[UnmanagedCallersOnly ()]
			[MethodImpl (MethodImplOptions.NoInlining)]
			[Preserve (Conditional=true)]
			internal static void Invoke (IntPtr block, NativeHandle obj)
			{
				var del = BlockLiteral.GetTarget<Action<Foundation.NSDictionary>> (block);
				if (del is not null) {
					del (
						Runtime.GetNSObject<Foundation.NSDictionary> (obj) !);
				}
			}
		}
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (System.Action<bool>))]
		internal delegate void DActionArity1V3 (/* block */ IntPtr block,  /* System.Boolean */ byte obj);
		internal static class SDActionArity1V3 {
			[UnmanagedCallersOnly ()]
			[MethodImpl (MethodImplOptions.NoInlining)]
			[Preserve (Conditional=true)]
			internal static void Invoke (IntPtr block, byte obj)
			{
				var del = BlockLiteral.GetTarget<Action<bool>> (block);
				if (del is not null) {
					// A native BOOL arrives as a byte, and any nonzero value counts as true, so 1
					// and 2 both give true and only 0 gives false.
					del (obj != 0);
				}
			}
		}
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (System.Action<MarketingCloudSDK.Mellevex.iOS.MelleVexOperationResult>))]
		internal delegate void DActionArity1V4 (/* block */ IntPtr block,  /* MarketingCloudSDK.Mellevex.iOS.MelleVexOperationResult */ IntPtr obj);
		internal static class SDActionArity1V4 {
			[UnmanagedCallersOnly ()]
			[MethodImpl (MethodImplOptions.NoInlining)]
			[Preserve (Conditional=true)]
			internal static void Invoke (IntPtr block, IntPtr obj)
			{
				var del = BlockLiteral.GetTarget<Action<global::MarketingCloudSDK.Mellevex.iOS.MelleVexOperationResult>> (block);
				if (del is not null) {
					del (
						Runtime.GetNSObject<global::MarketingCloudSDK.Mellevex.iOS.MelleVexOperationResult> (obj) !);
				}
			}
		}
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		internal delegate void DActionArity1V5 (/* block */ IntPtr block,  /* MarketingCloudSDK.Mellevex.iOS.MelleVexOperationResult */ NativeHandle obj);
		internal static class SDActionArity1V5 {
			[UnmanagedCallersOnly ()]
			[MethodImpl (MethodImplOptions.NoInlining)]
			[Preserve (Conditional=true)]
			internal static void Invoke (IntPtr block, NativeHandle obj)
			{
				var del = BlockLiteral.GetTarget<Action<global::MarketingCloudSDK.Mellevex.iOS.MelleVexOperationResult>> (block);
				if (del is not null) {
					del (
						Runtime.GetNSObject<global::MarketingCloudSDK.Mellevex.iOS.MelleVexOperationResult> (obj) !);
				}
			}
		}
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (System.Action<Foundation.NSDictionary,Foundation.NSDictionary>))]
		internal delegate void DActionArity2V0 (/* block */ IntPtr block,  /* Foundation.NSDictionary */ NativeHandle arg1,  /* Foundation.NSDictionary */ NativeHandle arg2);
		internal static class SDActionArity2V0 {
			[UnmanagedCallersOnly ()]
			[MethodImpl (MethodImplOptions.NoInlining)]
			[Preserve (Conditional=true)]
			internal static void Invoke (IntPtr block, NativeHandle arg1, NativeHandle arg2)
			{
				// Both dictionaries are wrapped independently and passed in native order, arg1
				// first.
				var del = BlockLiteral.GetTarget<Action<NSDictionary, NSDictionary>> (block);
				if (del is not null) {
					del (
						Runtime.GetNSObject<Foundation.NSDictionary> (arg1) !,
						Runtime.GetNSObject<Foundation.NSDictionary> (arg2) !);
				}
			}
		}
	}
	public sealed partial class __Registrar__ : ObjCRuntime.IManagedRegistrar {
		[MethodImpl (MethodImplOptions.NoInlining)]
		public __Registrar__ ()
		{
		}
		[MethodImpl (MethodImplOptions.NoInlining)]
		void global::ObjCRuntime.IManagedRegistrar.RegisterWrapperTypes (System.Collections.Generic.Dictionary<System.RuntimeTypeHandle, System.RuntimeTypeHandle> type)
		{
		}
	}
}
namespace MarketingCloudSDK.Mellevex.iOS {
	/// <summary>
	/// Declares that conforming native objects must provide a redactedValues property returned
	/// under copy semantics, which the getter below binds to.
	/// </summary>
	[ProtocolMember (IsRequired = true, IsProperty = true, IsStatic = false, Name = "RedactedValues", Selector = "redactedValues", PropertyType = typeof (string []), GetterSelector = "redactedValues", ArgumentSemantic = ArgumentSemantic.Copy)]
	public interface ILogger : INativeObject, IDisposable
	{
		/// <summary>
		/// Conditional preserve keeps this member only while the linker keeps the interface.
		/// </summary>
		[Preserve (Conditional = true)]
		string [] RedactedValues {
			[MethodImpl (MethodImplOptions.NoInlining)]
			[Export ("redactedValues", ArgumentSemantic.Copy)]
			get;
		}
	}
	/// <summary>
	/// Describes the protocol's two required members, giving the runtime the selector and types for
	/// each when mapping the interface.
	/// </summary>
	[ProtocolMember (IsRequired = true, IsProperty = true, IsStatic = false, Name = "Consent", Selector = "getConsent", PropertyType = typeof (MelleVexConsent), GetterSelector = "getConsent", ArgumentSemantic = ArgumentSemantic.None)]
	[ProtocolMember (IsRequired = true, IsProperty = false, IsStatic = false, Name = "SetConsentWithConsent", Selector = "setConsentWithConsent:", ParameterType = new Type [] { typeof (MelleVexConsent) }, ParameterByRef = new bool [] { false })]
	public interface ICdpInterface : INativeObject, IDisposable
	{
		[Preserve (Conditional = true)]
		MelleVexConsent Consent {
			[MethodImpl (MethodImplOptions.NoInlining)]
			[Export ("getConsent")]
			get;
		}
		// Maps to the setConsentWithConsent: selector, while the matching read goes through the
		// getConsent selector of Consent.
		[MethodImpl (MethodImplOptions.NoInlining)]
		[Preserve (Conditional = true)]
		[BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable|global::ObjCRuntime.BindingImplOptions.GeneratedCode)]
		[Export ("setConsentWithConsent:")]
		void SetConsentWithConsent (MelleVexConsent consent);
	}
}
