/*
 * Connects native Objective-C block calls to managed delegates. Each nested holder class keeps a
 * static Handler delegate bound to its private Invoke method, and native code calls Invoke with a
 * pointer to the block followed by the block's arguments. Invoke reads the managed delegate stored
 * as the block's Target. It turns each native object handle into a managed wrapper through
 * Runtime.GetNSObject, passes BOOL values on as bool, and calls the delegate. The delegate types
 * declared at the end give every Invoke its Cdecl signature, and each Handler field is typed with
 * one of them. Holders share no state; all per-call data comes from the block and its arguments.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Foundation;
using ObjCRuntime;

#nullable enable

namespace ObjCRuntime {
	/// <summary>
	/// Holds one nested static class per block signature, followed by the delegate types those
	/// classes use. Nothing here is instantiated, and the only fields are readonly Handler
	/// references set during type initialization.
	/// </summary>
	[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	internal static class Trampolines {
		/// <summary>
		/// Holder for blocks whose single argument is an NSObject handle and whose Target is an
		/// Action&lt;NSObject&gt;.
		/// </summary>
		internal static class SDActionArity1V0 {
			/// <summary>
			/// Storing the delegate bound to Invoke in a static readonly field keeps it reachable
			/// for the life of the process. A native function pointer produced from it therefore
			/// cannot be left dangling by garbage collection.
			/// </summary>
			internal static readonly DActionArity1V0 Handler = Invoke;

			/// <summary>
			/// DynamicDependency ties Handler to Invoke, so trimming that keeps Invoke also keeps
			/// the field. MonoPInvokeCallback marks Invoke as a callback entered from native code
			/// for ahead-of-time compilation, and NoInlining stops its body from being folded into
			/// callers.
			/// </summary>
			[DynamicDependency (nameof (Trampolines.SDActionArity1V0.Handler))]
			[MonoPInvokeCallback (typeof (DActionArity1V0))]
			[MethodImpl (MethodImplOptions.NoInlining)]
			[Preserve (Conditional = true)]
			static unsafe void Invoke (/* BlockLiteral* */ IntPtr block, /* NSObject * _Nonnull */ NativeHandle obj)
			{
				// The first argument is the block itself, as block invoke functions receive it.
				// Reinterpreting it as BlockLiteral exposes the Target field that holds the
				// managed delegate.
				var block_ptr = (BlockLiteral *) block;
				// The explicit cast yields null when Target is null. It throws
				// InvalidCastException when Target holds a delegate of any other type.
				var del = (Action<NSObject>?) block_ptr->Target;
				// The null-conditional call turns a block with no Target into a silent no-op. The
				// null-forgiving operator only silences the compiler and adds no runtime check, so
				// whatever GetNSObject returns for the handle reaches the delegate.
				del?.Invoke ((NSObject) Runtime.GetNSObject (obj)!);
			}

		}

		/// <summary>
		/// Same conversion and call as SDActionArity1V0; only the Handler's delegate type,
		/// DActionArity1V1, differs.
		/// </summary>
		internal static class SDActionArity1V1 {
			internal static readonly DActionArity1V1 Handler = Invoke;

			[DynamicDependency (nameof (Trampolines.SDActionArity1V1.Handler))]
			[MonoPInvokeCallback (typeof (DActionArity1V1))]
			[MethodImpl (MethodImplOptions.NoInlining)]
			[Preserve (Conditional = true)]
			static unsafe void Invoke (/* BlockLiteral* */ IntPtr block, /* NSObject * _Nonnull */ NativeHandle obj)
			{
				var block_ptr = (BlockLiteral *) block;
				var del = (Action<NSObject>?) block_ptr->Target;
				del?.Invoke ((NSObject) Runtime.GetNSObject (obj)!);
			}

		}

		/// <summary>
		/// The native signature still declares an NSObject argument, but the Target is expected to
		/// be an Action&lt;NSError&gt;.
		/// </summary>
		internal static class SDActionArity1V2 {
			internal static readonly DActionArity1V2 Handler = Invoke;

			[DynamicDependency (nameof (Trampolines.SDActionArity1V2.Handler))]
			[MonoPInvokeCallback (typeof (DActionArity1V2))]
			[MethodImpl (MethodImplOptions.NoInlining)]
			[Preserve (Conditional = true)]
			static unsafe void Invoke (/* BlockLiteral* */ IntPtr block, /* NSObject * _Nonnull */ NativeHandle obj)
			{
				var block_ptr = (BlockLiteral *) block;
				var del = (Action<NSError>?) block_ptr->Target;
				// The explicit NSError cast throws InvalidCastException before the delegate runs
				// if the handle wraps an object of another class.
				del?.Invoke ((NSError) Runtime.GetNSObject (obj)!);
			}

		}

		/// <summary>
		/// Two-argument form that pairs a dictionary with an error, both marked nullable on the
		/// native side.
		/// </summary>
		internal static class SDActionArity2V0 {
			internal static readonly DActionArity2V0 Handler = Invoke;

			[DynamicDependency (nameof (Trampolines.SDActionArity2V0.Handler))]
			[MonoPInvokeCallback (typeof (DActionArity2V0))]
			[MethodImpl (MethodImplOptions.NoInlining)]
			[Preserve (Conditional = true)]
			static unsafe void Invoke (/* BlockLiteral* */ IntPtr block, /* NSDictionary* _Nullable */ NativeHandle arg1, /* NSError* _Nullable */ NativeHandle arg2)
			{
				var block_ptr = (BlockLiteral *) block;
				var del = (Action<NSDictionary, NSError>?) block_ptr->Target;
				// Both handles are converted left to right before the call. Either cast throws
				// InvalidCastException if the wrapper it gets has a different class, and a null
				// result passes through the cast unchanged.
				del?.Invoke ((NSDictionary) Runtime.GetNSObject (arg1)!, (NSError) Runtime.GetNSObject (arg2)!);
			}

		}

		/// <summary>
		/// The Target is Action&lt;string, NSError&gt;, so the first argument reaches managed code
		/// as a string rather than a wrapper.
		/// </summary>
		internal static class SDActionArity2V1 {
			internal static readonly DActionArity2V1 Handler = Invoke;

			[DynamicDependency (nameof (Trampolines.SDActionArity2V1.Handler))]
			[MonoPInvokeCallback (typeof (DActionArity2V1))]
			[MethodImpl (MethodImplOptions.NoInlining)]
			[Preserve (Conditional = true)]
			static unsafe void Invoke (/* BlockLiteral* */ IntPtr block, /* NSString* _Nullable */ NativeHandle arg1, /* NSError* _Nullable */ NativeHandle arg2)
			{
				var block_ptr = (BlockLiteral *) block;
				var del = (Action<string, NSError>?) block_ptr->Target;
				// GetNSObject<NSString> yields an NSString, which is converted implicitly to
				// string to match the delegate's first parameter.
				del?.Invoke (Runtime.GetNSObject<NSString>(arg1)!, (NSError) Runtime.GetNSObject (arg2)!);
			}

		}

		/// <summary>
		/// Same native shape as SDActionArity2V1, but the delegate receives the NSString wrapper
		/// itself.
		/// </summary>
		internal static class SDActionArity2V2 {
			internal static readonly DActionArity2V2 Handler = Invoke;

			[DynamicDependency (nameof (Trampolines.SDActionArity2V2.Handler))]
			[MonoPInvokeCallback (typeof (DActionArity2V2))]
			[MethodImpl (MethodImplOptions.NoInlining)]
			[Preserve (Conditional = true)]
			static unsafe void Invoke (/* BlockLiteral* */ IntPtr block, /* NSString * _Nonnull */ NativeHandle arg1, /* NSError* _Nullable */ NativeHandle arg2)
			{
				var block_ptr = (BlockLiteral *) block;
				var del = (Action<NSString, NSError>?) block_ptr->Target;
				del?.Invoke (Runtime.GetNSObject<NSString>(arg1)!, (NSError) Runtime.GetNSObject (arg2)!);
			}

		}

		/// <summary>
		/// Variant whose second argument is a native BOOL instead of an object handle.
		/// </summary>
		internal static class SDActionArity2V3 {
			internal static readonly DActionArity2V3 Handler = Invoke;

			[DynamicDependency (nameof (Trampolines.SDActionArity2V3.Handler))]
			[MonoPInvokeCallback (typeof (DActionArity2V3))]
			[MethodImpl (MethodImplOptions.NoInlining)]
			[Preserve (Conditional = true)]
			static unsafe void Invoke (/* BlockLiteral* */ IntPtr block, /* NSString* _Nullable */ NativeHandle arg1, /* BOOL */ bool arg2)
			{
				var block_ptr = (BlockLiteral *) block;
				var del = (Action<string, bool>?) block_ptr->Target;
				// The flag already arrives as bool, so it is passed straight through; only the
				// string argument needs conversion.
				del?.Invoke (Runtime.GetNSObject<NSString>(arg1)!, arg2);
			}

		}

		/// <summary>
		/// Like SDActionArity2V3, except the delegate receives the NSString wrapper rather than a
		/// string.
		/// </summary>
		internal static class SDActionArity2V4 {
			internal static readonly DActionArity2V4 Handler = Invoke;

			[DynamicDependency (nameof (Trampolines.SDActionArity2V4.Handler))]
			[MonoPInvokeCallback (typeof (DActionArity2V4))]
			[MethodImpl (MethodImplOptions.NoInlining)]
			[Preserve (Conditional = true)]
			static unsafe void Invoke (/* BlockLiteral* */ IntPtr block, /* NSString * _Nonnull */ NativeHandle arg1, /* BOOL */ bool arg2)
			{
				var block_ptr = (BlockLiteral *) block;
				var del = (Action<NSString, bool>?) block_ptr->Target;
				del?.Invoke (Runtime.GetNSObject<NSString>(arg1)!, arg2);
			}

		}

		/// <summary>
		/// Three-argument form: two dictionaries followed by an error.
		/// </summary>
		internal static class SDActionArity3V0 {
			internal static readonly DActionArity3V0 Handler = Invoke;

			[DynamicDependency (nameof (Trampolines.SDActionArity3V0.Handler))]
			[MonoPInvokeCallback (typeof (DActionArity3V0))]
			[MethodImpl (MethodImplOptions.NoInlining)]
			[Preserve (Conditional = true)]
			static unsafe void Invoke (/* BlockLiteral* */ IntPtr block, /* NSDictionary* _Nullable */ NativeHandle arg1, /* NSDictionary* _Nullable */ NativeHandle arg2, /* NSError* _Nullable */ NativeHandle arg3)
			{
				var block_ptr = (BlockLiteral *) block;
				var del = (Action<NSDictionary, NSDictionary, NSError>?) block_ptr->Target;
				// All three arguments use the generic GetNSObject<T> overload rather than a cast
				// applied to the non-generic result.
				del?.Invoke (Runtime.GetNSObject<NSDictionary>(arg1)!, Runtime.GetNSObject<NSDictionary>(arg2)!, Runtime.GetNSObject<NSError>(arg3)!);
			}

		}

		/// <summary>
		/// Three-argument form with a data object, a dictionary and an error, matched to
		/// Action&lt;NSData, NSDictionary, NSError&gt;.
		/// </summary>
		internal static class SDActionArity3V1 {
			internal static readonly DActionArity3V1 Handler = Invoke;

			[DynamicDependency (nameof (Trampolines.SDActionArity3V1.Handler))]
			[MonoPInvokeCallback (typeof (DActionArity3V1))]
			[MethodImpl (MethodImplOptions.NoInlining)]
			[Preserve (Conditional = true)]
			static unsafe void Invoke (/* BlockLiteral* */ IntPtr block, /* NSData* _Nullable */ NativeHandle arg1, /* NSDictionary* _Nullable */ NativeHandle arg2, /* NSError* _Nullable */ NativeHandle arg3)
			{
				var block_ptr = (BlockLiteral *) block;
				var del = (Action<NSData, NSDictionary, NSError>?) block_ptr->Target;
				// Each cast can throw InvalidCastException independently. A failure on a later
				// argument still stops the call, even though the earlier conversions have already
				// run.
				del?.Invoke ((NSData) Runtime.GetNSObject (arg1)!, (NSDictionary) Runtime.GetNSObject (arg2)!, (NSError) Runtime.GetNSObject (arg3)!);
			}

		}

		/// <summary>
		/// Two NSString wrappers followed by an error. The native side marks both strings non-null,
		/// but nothing here checks that.
		/// </summary>
		internal static class SDActionArity3V2 {
			internal static readonly DActionArity3V2 Handler = Invoke;

			[DynamicDependency (nameof (Trampolines.SDActionArity3V2.Handler))]
			[MonoPInvokeCallback (typeof (DActionArity3V2))]
			[MethodImpl (MethodImplOptions.NoInlining)]
			[Preserve (Conditional = true)]
			static unsafe void Invoke (/* BlockLiteral* */ IntPtr block, /* NSString * _Nonnull */ NativeHandle arg1, /* NSString * _Nonnull */ NativeHandle arg2, /* NSError* _Nullable */ NativeHandle arg3)
			{
				var block_ptr = (BlockLiteral *) block;
				var del = (Action<NSString, NSString, NSError>?) block_ptr->Target;
				del?.Invoke (Runtime.GetNSObject<NSString>(arg1)!, Runtime.GetNSObject<NSString>(arg2)!, (NSError) Runtime.GetNSObject (arg3)!);
			}

		}

		/// <summary>
		/// Mixed form: a string, a BOOL and an error.
		/// </summary>
		internal static class SDActionArity3V3 {
			internal static readonly DActionArity3V3 Handler = Invoke;

			[DynamicDependency (nameof (Trampolines.SDActionArity3V3.Handler))]
			[MonoPInvokeCallback (typeof (DActionArity3V3))]
			[MethodImpl (MethodImplOptions.NoInlining)]
			[Preserve (Conditional = true)]
			static unsafe void Invoke (/* BlockLiteral* */ IntPtr block, /* NSString* _Nullable */ NativeHandle arg1, /* BOOL */ bool arg2, /* NSError* _Nullable */ NativeHandle arg3)
			{
				var block_ptr = (BlockLiteral *) block;
				var del = (Action<string, bool, NSError>?) block_ptr->Target;
				// Arguments keep the native order: the converted string, then the raw bool, then
				// the error.
				del?.Invoke (Runtime.GetNSObject<NSString>(arg1)!, arg2, (NSError) Runtime.GetNSObject (arg3)!);
			}

		}

		/// <summary>
		/// The Target here is the named delegate IOSNativeBranch.BNCServerCallback rather than a
		/// generic Action, so the cast must name that exact type.
		/// </summary>
		internal static class SDBNCServerCallback {
			internal static readonly DBNCServerCallback Handler = Invoke;

			[DynamicDependency (nameof (Trampolines.SDBNCServerCallback.Handler))]
			[MonoPInvokeCallback (typeof (DBNCServerCallback))]
			[MethodImpl (MethodImplOptions.NoInlining)]
			[Preserve (Conditional = true)]
			static unsafe void Invoke (/* BlockLiteral* */ IntPtr block, /* NSDictionary* _Nullable */ NativeHandle arg0, /* NSError* _Nullable */ NativeHandle arg1)
			{
				var block_ptr = (BlockLiteral *) block;
				// A Target whose delegate merely has the same parameters but a different type
				// still fails this cast.
				var del = (IOSNativeBranch.BNCServerCallback?) block_ptr->Target;
				del?.Invoke (Runtime.GetNSObject<NSDictionary>(arg0)!, Runtime.GetNSObject<NSError>(arg1)!);
			}

		}

		/// <summary>
		/// Callback carrying a BranchUniversalObject, a BranchLinkProperties and an error.
		/// </summary>
		internal static class SDcallbackWithBranchUniversalObject {
			internal static readonly DcallbackWithBranchUniversalObject Handler = Invoke;

			[DynamicDependency (nameof (Trampolines.SDcallbackWithBranchUniversalObject.Handler))]
			[MonoPInvokeCallback (typeof (DcallbackWithBranchUniversalObject))]
			[MethodImpl (MethodImplOptions.NoInlining)]
			[Preserve (Conditional = true)]
			static unsafe void Invoke (/* BlockLiteral* */ IntPtr block, /* BranchUniversalObject* _Nullable */ NativeHandle arg0, /* BranchLinkProperties * _Nonnull */ NativeHandle arg1, /* NSError* _Nullable */ NativeHandle arg2)
			{
				var block_ptr = (BlockLiteral *) block;
				var del = (Action<IOSNativeBranch.BranchUniversalObject, IOSNativeBranch.BranchLinkProperties, NSError>?) block_ptr->Target;
				// The first two handles become their IOSNativeBranch wrapper types through the
				// generic lookup, while the error goes through the cast form.
				del?.Invoke (Runtime.GetNSObject<IOSNativeBranch.BranchUniversalObject>(arg0)!, Runtime.GetNSObject<IOSNativeBranch.BranchLinkProperties>(arg1)!, (NSError) Runtime.GetNSObject (arg2)!);
			}

		}

		/// <summary>
		/// Dictionary-plus-error callback whose Target is IOSNativeBranch.callbackWithParams.
		/// </summary>
		internal static class SDcallbackWithParams {
			internal static readonly DcallbackWithParams Handler = Invoke;

			[DynamicDependency (nameof (Trampolines.SDcallbackWithParams.Handler))]
			[MonoPInvokeCallback (typeof (DcallbackWithParams))]
			[MethodImpl (MethodImplOptions.NoInlining)]
			[Preserve (Conditional = true)]
			static unsafe void Invoke (/* BlockLiteral* */ IntPtr block, /* NSDictionary* _Nullable */ NativeHandle arg0, /* NSError* _Nullable */ NativeHandle arg1)
			{
				var block_ptr = (BlockLiteral *) block;
				var del = (IOSNativeBranch.callbackWithParams?) block_ptr->Target;
				del?.Invoke (Runtime.GetNSObject<NSDictionary>(arg0)!, Runtime.GetNSObject<NSError>(arg1)!);
			}

		}

		/// <summary>
		/// Status callback: a BOOL comes first, then an error handle.
		/// </summary>
		internal static class SDcallbackWithStatus {
			internal static readonly DcallbackWithStatus Handler = Invoke;

			[DynamicDependency (nameof (Trampolines.SDcallbackWithStatus.Handler))]
			[MonoPInvokeCallback (typeof (DcallbackWithStatus))]
			[MethodImpl (MethodImplOptions.NoInlining)]
			[Preserve (Conditional = true)]
			static unsafe void Invoke (/* BlockLiteral* */ IntPtr block, /* BOOL */ bool arg0, /* NSError* _Nullable */ NativeHandle arg1)
			{
				var block_ptr = (BlockLiteral *) block;
				var del = (IOSNativeBranch.callbackWithStatus?) block_ptr->Target;
				// Only the error needs converting; the status flag is forwarded as received.
				del?.Invoke (arg0, Runtime.GetNSObject<NSError>(arg1)!);
			}

		}

		/// <summary>
		/// URL callback that hands over the NSString wrapper and the error.
		/// </summary>
		internal static class SDcallbackWithUrl {
			internal static readonly DcallbackWithUrl Handler = Invoke;

			[DynamicDependency (nameof (Trampolines.SDcallbackWithUrl.Handler))]
			[MonoPInvokeCallback (typeof (DcallbackWithUrl))]
			[MethodImpl (MethodImplOptions.NoInlining)]
			[Preserve (Conditional = true)]
			static unsafe void Invoke (/* BlockLiteral* */ IntPtr block, /* NSString* _Nullable */ NativeHandle arg0, /* NSError* _Nullable */ NativeHandle arg1)
			{
				var block_ptr = (BlockLiteral *) block;
				var del = (IOSNativeBranch.callbackWithUrl?) block_ptr->Target;
				del?.Invoke (Runtime.GetNSObject<NSString>(arg0)!, Runtime.GetNSObject<NSError>(arg1)!);
			}

		}

		/// <summary>
		/// Two strings and an error, delivered to
		/// IOSNativeBranch.callbackWithUrlAndSpotlightIdentifier.
		/// </summary>
		internal static class SDcallbackWithUrlAndSpotlightIdentifier {
			internal static readonly DcallbackWithUrlAndSpotlightIdentifier Handler = Invoke;

			[DynamicDependency (nameof (Trampolines.SDcallbackWithUrlAndSpotlightIdentifier.Handler))]
			[MonoPInvokeCallback (typeof (DcallbackWithUrlAndSpotlightIdentifier))]
			[MethodImpl (MethodImplOptions.NoInlining)]
			[Preserve (Conditional = true)]
			static unsafe void Invoke (/* BlockLiteral* */ IntPtr block, /* NSString* _Nullable */ NativeHandle arg0, /* NSString* _Nullable */ NativeHandle arg1, /* NSError* _Nullable */ NativeHandle arg2)
			{
				var block_ptr = (BlockLiteral *) block;
				var del = (IOSNativeBranch.callbackWithUrlAndSpotlightIdentifier?) block_ptr->Target;
				// Both string handles go through the same generic NSString lookup independently
				// before the error is converted.
				del?.Invoke (Runtime.GetNSObject<NSString>(arg0)!, Runtime.GetNSObject<NSString>(arg1)!, Runtime.GetNSObject<NSError>(arg2)!);
			}

		}

		/// <summary>
		/// Cdecl matches the C calling convention native code uses to call block invoke functions.
		/// The block pointer is always the first parameter, ahead of the block's own arguments.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		internal delegate void DActionArity1V0 (/* BlockLiteral* */ IntPtr block, /* NSObject * _Nonnull */ NativeHandle obj);

		/// <summary>
		/// Same parameter list as DActionArity1V0, declared as a separate type so SDActionArity1V1
		/// has its own Handler type.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		internal delegate void DActionArity1V1 (/* BlockLiteral* */ IntPtr block, /* NSObject * _Nonnull */ NativeHandle obj);

		/// <summary>
		/// UserDelegateType records the managed delegate type held in the block's Target,
		/// Action&lt;NSError&gt;, matching the cast in SDActionArity1V2.Invoke.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (Action<NSError>))]
		internal delegate void DActionArity1V2 (/* BlockLiteral* */ IntPtr block, /* NSObject * _Nonnull */ NativeHandle obj);

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (Action<NSDictionary, NSError>))]
		internal delegate void DActionArity2V0 (/* BlockLiteral* */ IntPtr block, /* NSDictionary* _Nullable */ NativeHandle arg1, /* NSError* _Nullable */ NativeHandle arg2);

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (Action<string, NSError>))]
		internal delegate void DActionArity2V1 (/* BlockLiteral* */ IntPtr block, /* NSString* _Nullable */ NativeHandle arg1, /* NSError* _Nullable */ NativeHandle arg2);

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (Action<NSString, NSError>))]
		internal delegate void DActionArity2V2 (/* BlockLiteral* */ IntPtr block, /* NSString * _Nonnull */ NativeHandle arg1, /* NSError* _Nullable */ NativeHandle arg2);

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (Action<string, bool>))]
		internal delegate void DActionArity2V3 (/* BlockLiteral* */ IntPtr block, /* NSString* _Nullable */ NativeHandle arg1, /* BOOL */ bool arg2);

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (Action<NSString, bool>))]
		internal delegate void DActionArity2V4 (/* BlockLiteral* */ IntPtr block, /* NSString * _Nonnull */ NativeHandle arg1, /* BOOL */ bool arg2);

		/// <summary>
		/// Declares no UserDelegateType, unlike most of the two- and three-argument types around
		/// it.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		internal delegate void DActionArity3V0 (/* BlockLiteral* */ IntPtr block, /* NSDictionary* _Nullable */ NativeHandle arg1, /* NSDictionary* _Nullable */ NativeHandle arg2, /* NSError* _Nullable */ NativeHandle arg3);

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		internal delegate void DActionArity3V1 (/* BlockLiteral* */ IntPtr block, /* NSData* _Nullable */ NativeHandle arg1, /* NSDictionary* _Nullable */ NativeHandle arg2, /* NSError* _Nullable */ NativeHandle arg3);

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (Action<NSString, NSString, NSError>))]
		internal delegate void DActionArity3V2 (/* BlockLiteral* */ IntPtr block, /* NSString * _Nonnull */ NativeHandle arg1, /* NSString * _Nonnull */ NativeHandle arg2, /* NSError* _Nullable */ NativeHandle arg3);

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (Action<string, bool, NSError>))]
		internal delegate void DActionArity3V3 (/* BlockLiteral* */ IntPtr block, /* NSString* _Nullable */ NativeHandle arg1, /* BOOL */ bool arg2, /* NSError* _Nullable */ NativeHandle arg3);

		/// <summary>
		/// Its parameters match DcallbackWithParams, but it carries no UserDelegateType entry.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		internal delegate void DBNCServerCallback (/* BlockLiteral* */ IntPtr block, /* NSDictionary* _Nullable */ NativeHandle arg0, /* NSError* _Nullable */ NativeHandle arg1);

		/// <summary>
		/// The second parameter is marked non-null natively, but the marshaled type is the same
		/// NativeHandle as the nullable ones.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		internal delegate void DcallbackWithBranchUniversalObject (/* BlockLiteral* */ IntPtr block, /* BranchUniversalObject* _Nullable */ NativeHandle arg0, /* BranchLinkProperties * _Nonnull */ NativeHandle arg1, /* NSError* _Nullable */ NativeHandle arg2);

		/// <summary>
		/// Records IOSNativeBranch.callbackWithParams as the delegate type expected in the block's
		/// Target.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (IOSNativeBranch.callbackWithParams))]
		internal delegate void DcallbackWithParams (/* BlockLiteral* */ IntPtr block, /* NSDictionary* _Nullable */ NativeHandle arg0, /* NSError* _Nullable */ NativeHandle arg1);

		/// <summary>
		/// The bool parameter sits first here, matching the order SDcallbackWithStatus.Invoke
		/// forwards.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (IOSNativeBranch.callbackWithStatus))]
		internal delegate void DcallbackWithStatus (/* BlockLiteral* */ IntPtr block, /* BOOL */ bool arg0, /* NSError* _Nullable */ NativeHandle arg1);

		/// <summary>
		/// Pairs with SDcallbackWithUrl, whose Target must be IOSNativeBranch.callbackWithUrl.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (IOSNativeBranch.callbackWithUrl))]
		internal delegate void DcallbackWithUrl (/* BlockLiteral* */ IntPtr block, /* NSString* _Nullable */ NativeHandle arg0, /* NSError* _Nullable */ NativeHandle arg1);

		/// <summary>
		/// Last signature: three handles, the first two nullable strings and the third a nullable
		/// error.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (IOSNativeBranch.callbackWithUrlAndSpotlightIdentifier))]
		internal delegate void DcallbackWithUrlAndSpotlightIdentifier (/* BlockLiteral* */ IntPtr block, /* NSString* _Nullable */ NativeHandle arg0, /* NSString* _Nullable */ NativeHandle arg1, /* NSError* _Nullable */ NativeHandle arg2);
	}
}
