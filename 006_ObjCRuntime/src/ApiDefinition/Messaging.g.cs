using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

using Foundation;
using CoreGraphics;
using CoreLocation;
using CoreMedia;
using ObjCRuntime;
using UIKit;
using UserNotifications;
using NativeHandle = ObjCRuntime.NativeHandle;

namespace ApiDefinition
{
	#pragma warning disable 1591

	internal static class Messaging {
		internal const string LIBOBJC_DYLIB = "/usr/lib/libobjc.dylib";
		internal static System.Reflection.Assembly this_assembly;

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern nint
			IntPtr_objc_msgSend (nint receiever, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern nint
			IntPtr_objc_msgSendSuper (nint receiever, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern nint
			IntPtr_objc_msgSend_IntPtr (nint receiever, nint selector, nint arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern nint
			IntPtr_objc_msgSendSuper_IntPtr (nint receiever, nint selector, nint arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern NativeHandle
			NativeHandle_objc_msgSend (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern NativeHandle
			NativeHandle_objc_msgSendSuper (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern void
			void_objc_msgSend_IntPtr (nint receiver, nint selector, nint arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern void
			void_objc_msgSendSuper_IntPtr (nint receiver, nint selector, nint arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern void
			void_objc_msgSend_NativeHandle (nint receiver, nint selector, NativeHandle arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern void
			void_objc_msgSendSuper_NativeHandle (nint receiver, nint selector, NativeHandle arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern nuint
			UIntPtr_objc_msgSend (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern nuint
			UIntPtr_objc_msgSendSuper (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern void
			void_objc_msgSend_UIntPtr (nint receiver, nint selector, nuint arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern void
			void_objc_msgSendSuper_UIntPtr (nint receiver, nint selector, nuint arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern void
			void_objc_msgSend_NativeHandle_NativeHandle (nint receiver, nint selector, NativeHandle arg1, NativeHandle arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern void
			void_objc_msgSendSuper_NativeHandle_NativeHandle (nint receiver, nint selector, NativeHandle arg1, NativeHandle arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern void
			void_objc_msgSend_NativeHandle_NativeHandle_NativeHandle (nint receiver, nint selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern void
			void_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle (nint receiver, nint selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern void
			void_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle (nint receiver, nint selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern void
			void_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_NativeHandle (nint receiver, nint selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern byte
			bool_objc_msgSend_NativeHandle_NativeHandle (nint receiver, nint selector, NativeHandle arg1, NativeHandle arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern byte
			bool_objc_msgSendSuper_NativeHandle_NativeHandle (nint receiver, nint selector, NativeHandle arg1, NativeHandle arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern void
			void_objc_msgSend_bool_NativeHandle (nint receiver, nint selector, byte arg1, NativeHandle arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern void
			void_objc_msgSendSuper_bool_NativeHandle (nint receiver, nint selector, byte arg1, NativeHandle arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern void
			void_objc_msgSend_bool (nint receiver, nint selector, byte arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern void
			void_objc_msgSendSuper_bool (nint receiver, nint selector, byte arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern void
			void_objc_msgSend (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern void
			void_objc_msgSendSuper (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern byte
			bool_objc_msgSend (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern byte
			bool_objc_msgSendSuper (nint receiver, nint selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern nint
			IntPtr_objc_msgSend_NativeHandle_NativeHandle (nint receiver, nint selector, NativeHandle arg1, NativeHandle arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern nint
			IntPtr_objc_msgSendSuper_NativeHandle_NativeHandle (nint receiver, nint selector, NativeHandle arg1, NativeHandle arg2);

		[MethodImpl (MethodImplOptions.NoInlining)]
		static Messaging ()
		{
		}
	} /* class Messaging */
}
