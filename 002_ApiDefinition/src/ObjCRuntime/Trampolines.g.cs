using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using ObjCRuntime;
using Foundation;
using Security;
using CoreGraphics;
using UIKit;

namespace ObjCRuntime {
	[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	internal static partial class Trampolines {
		internal static class SDAction {
			[UnmanagedCallersOnly]
			[Preserve (Conditional = true)]
			[MethodImpl (MethodImplOptions.NoInlining)]
			internal static void Invoke (nint block)
				=> Trampolines.InvokeBlock (block);
		}

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (global::System.Action))]
		internal unsafe delegate void DAction (nint block);
	}
}
namespace ObjCRuntime {
	internal static partial class Trampolines {
		internal static class SDActionArity1V0 {
			[UnmanagedCallersOnly]
			[Preserve (Conditional = true)]
			[MethodImpl (MethodImplOptions.NoInlining)]
			internal static void Invoke (nint block, byte @obj)
				=> Trampolines.InvokeBlock (block, @obj);
		}

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (global::System.Action<bool>))]
		internal unsafe delegate void DActionArity1V0 (nint block, byte @obj);
	}
}
namespace ObjCRuntime {
	internal static partial class Trampolines {
		internal static class SDActionArity2V0 {
			[UnmanagedCallersOnly]
			[Preserve (Conditional = true)]
			[MethodImpl (MethodImplOptions.NoInlining)]
			internal static void Invoke (nint block, CGRect arg1, nint arg2)
				=> Trampolines.InvokeBlock (block, arg1, arg2);
		}

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (global::System.Action<CGRect, nint>))]
		internal unsafe delegate void DActionArity2V0 (nint block, CGRect arg1, nint arg2);
	}
}
namespace ObjCRuntime {
	internal static partial class Trampolines {
		internal static class SDActionArity3V0 {
			[UnmanagedCallersOnly]
			[Preserve (Conditional = true)]
			[MethodImpl (MethodImplOptions.NoInlining)]
			internal static void Invoke (nint block, NativeHandle arg1, CGRect arg2, nint arg3)
				=> Trampolines.InvokeBlock (block, arg1, arg2, arg3);
		}

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (global::System.Action<UIKit.UIImage, CGRect, nint>))]
		internal unsafe delegate void DActionArity3V0 (nint block, NativeHandle arg1, CGRect arg2, nint arg3);
	}
}
