/*
 * Bridges native Objective-C blocks and managed callbacks for several signatures, and declares the
 * native-sized enums those callbacks carry. Each callback shape is built from three types that
 * share a suffix. The D* delegate declares the Cdecl native signature, with the block pointer as
 * the first argument, and names the managed Action type it stands for. The NID* class wraps a
 * received native block and calls its invoke pointer after turning managed arguments into native
 * values. The SD* class holds a static unmanaged entry point with that same native signature.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using CoreFoundation;
using Foundation;
using ObjCRuntime;
using CyriRo.iOS;
using UIKit;
using UserNotifications;

namespace ObjCRuntime {
	[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	internal static class Trampolines {

		internal static class SDAction {
			[System.Runtime.CompilerServices.MethodImplAttribute (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[Preserve (Conditional=true)]
			[UnmanagedCallersOnly ()]
			internal static void Invoke (nint block)
			{
			}
		}

		/// <summary>
		/// Wraps a native block that takes no arguments. Invoke passes only BlockPointer, because
		/// the block's invoke function expects the block itself as its first argument.
		/// </summary>
		internal sealed class NIDAction : TrampolineBlockBase {
			public unsafe NIDAction (BlockLiteral* block) : base (block)
			{
			}

			[System.Runtime.CompilerServices.MethodImplAttribute (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			unsafe void Invoke ()
			{
				((delegate* unmanaged<nint, void>) invoke) (BlockPointer);
			}
		}

		/// <summary>
		/// The leading nint is the block. UserDelegateType links this native shape to a plain
		/// Action.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (Action))]
		internal delegate void DAction (nint block);

		internal static class SDActionArity1V1 {
			[System.Runtime.CompilerServices.MethodImplAttribute (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[Preserve (Conditional=true)]
			[UnmanagedCallersOnly ()]
			internal static void Invoke (nint block, byte obj)
			{
			}
		}

		internal sealed class NIDActionArity1V1 : TrampolineBlockBase {
			public unsafe NIDActionArity1V1 (BlockLiteral* block) : base (block)
			{
			}

			/// <summary>
			/// A bool crosses as a byte, 1 for true and 0 for false, so the native side receives a
			/// one-byte value.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImplAttribute (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			unsafe void Invoke (bool obj)
			{
				((delegate* unmanaged<nint, byte, void>) invoke) (BlockPointer, (byte) (obj ? 1 : 0));
			}
		}

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (Action<bool>))]
		internal delegate void DActionArity1V1 (nint block, byte obj);

		internal static class SDActionArity1V0 {
			[System.Runtime.CompilerServices.MethodImplAttribute (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[Preserve (Conditional=true)]
			[UnmanagedCallersOnly ()]
			internal static void Invoke (nint block, nuint obj)
			{
			}
		}

		internal sealed class NIDActionArity1V0 : TrampolineBlockBase {
			public unsafe NIDActionArity1V0 (BlockLiteral* block) : base (block)
			{
			}

			/// <summary>
			/// The enum is widened through ulong to nuint to fit the nuint slot in the native
			/// signature. For example, a member with value 2 arrives natively as 2.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImplAttribute (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			unsafe void Invoke (UIKit.UIBackgroundFetchResult obj)
			{
				((delegate* unmanaged<nint, nuint, void>) invoke) (BlockPointer, (nuint) ((ulong) obj));
			}
		}

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (Action<UIKit.UIBackgroundFetchResult>))]
		internal delegate void DActionArity1V0 (nint block, nuint obj);

		internal static class SDActionArity1V2 {
			[System.Runtime.CompilerServices.MethodImplAttribute (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[Preserve (Conditional=true)]
			[UnmanagedCallersOnly ()]
			internal static void Invoke (nint block, nuint obj)
			{
			}
		}

		internal sealed class NIDActionArity1V2 : TrampolineBlockBase {
			public unsafe NIDActionArity1V2 (BlockLiteral* block) : base (block)
			{
			}

			/// <summary>
			/// Flag combinations cross the same way. Their combined bits reach the native side
			/// unchanged as one nuint.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImplAttribute (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			unsafe void Invoke (UserNotifications.UNNotificationPresentationOptions obj)
			{
				((delegate* unmanaged<nint, nuint, void>) invoke) (BlockPointer, (nuint) ((ulong) obj));
			}
		}

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (Action<UserNotifications.UNNotificationPresentationOptions>))]
		internal delegate void DActionArity1V2 (nint block, nuint obj);

		internal static class SDActionArity2V0 {
			[System.Runtime.CompilerServices.MethodImplAttribute (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[Preserve (Conditional=true)]
			[UnmanagedCallersOnly ()]
			internal static void Invoke (nint block, byte arg1, NativeHandle arg2)
			{
			}
		}

		internal sealed class NIDActionArity2V0 : TrampolineBlockBase {
			public unsafe NIDActionArity2V0 (BlockLiteral* block) : base (block)
			{
			}

			/// <summary>
			/// A null NSError becomes a zero handle through the ?. and ?? pair. Any other error
			/// passes its Handle.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImplAttribute (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			unsafe void Invoke (bool arg1, Foundation.NSError arg2)
			{
				((delegate* unmanaged<nint, byte, void*, void>) invoke) (BlockPointer, (byte) (arg1 ? 1 : 0), (void*) (((arg2) as NSObject)?.Handle ?? global::System.IntPtr.Zero));
			}
		}

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (Action<bool, Foundation.NSError>))]
		internal delegate void DActionArity2V0 (nint block, byte arg1, NativeHandle arg2);

		internal static class SDActionArity2V1 {
			[System.Runtime.CompilerServices.MethodImplAttribute (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[Preserve (Conditional=true)]
			[UnmanagedCallersOnly ()]
			internal static void Invoke (nint block, nint arg1, NativeHandle arg2)
			{
			}
		}

		internal sealed class NIDActionArity2V1 : TrampolineBlockBase {
			public unsafe NIDActionArity2V1 (BlockLiteral* block) : base (block)
			{
			}

			[System.Runtime.CompilerServices.MethodImplAttribute (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			unsafe void Invoke (CyriRo.iOS.BritefenAuthenticationFailureReason arg1, string arg2)
			{
				// The native string exists only around the invoke call. It is released as soon as
				// invoke returns, so the block sees it only while it runs.
				var nsarg2 = CFString.CreateNative (arg2);
				((delegate* unmanaged<nint, nint, NativeHandle, void>) invoke) (BlockPointer, (nint) (long) arg1, nsarg2);
				CFString.ReleaseNative (nsarg2);
			}
		}

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (Action<CyriRo.iOS.BritefenAuthenticationFailureReason, string>))]
		internal delegate void DActionArity2V1 (nint block, nint arg1, NativeHandle arg2);
	}
}

namespace CyriRo.iOS {
	/// <summary>
	/// No values are set explicitly, so members count from 0 in listed order: Unknown is 0 and
	/// InvalidKeySignaturePair is 11. NIDActionArity2V1 passes these as raw integers, so inserting
	/// or reordering members changes what the native side receives.
	/// </summary>
	[ObjCRuntime.NativeAttribute ()]
	public enum BritefenAuthenticationFailureReason : long {
		Unknown,
		InvalidAlgorithm,
		MalformedToken,
		InvalidToken,
		MissingSubClaim,
		MismatchedSubClaim,
		InvalidSubClaim,
		ExpiredToken,
		RevokedToken,
		MissingAppKey,
		MissingAppSignature,
		InvalidKeySignaturePair
	}

	[ObjCRuntime.NativeAttribute ()]
	public enum BritefenLogLevel : ulong {
		/// <summary>
		/// Values are explicit and run from 0 to 6 over a ulong, so inserting a member does not
		/// shift the others.
		/// </summary>
		Undefined = 0,
		Crit = 1,
		Error = 2,
		Warn = 3,
		Info = 4,
		Debug = 5,
		Verbose = 6
	}

	/// <summary>
	/// Implicit numbering gives the members 0 to 3 in the order listed.
	/// </summary>
	[ObjCRuntime.NativeAttribute ()]
	public enum BritefenPushProvider : long {
		Britefen,
		UrbanAirship,
		AmazonSNS,
		Parse
	}

	[ObjCRuntime.NativeAttribute ()]
	public enum ToolbarMode : long {
		AlwaysShown,
		HiddenWhenEmpty
	}

	/// <summary>
	/// None is 0 even though it is listed second. The member listed first is 1, so declaration
	/// order does not match value order here.
	/// </summary>
	[ObjCRuntime.NativeAttribute ()]
	public enum UITheme : long {
		Britefen = 1,
		None = 0
	}
}
