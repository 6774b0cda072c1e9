/*
 * Declares typed P/Invoke entry points into the Objective-C runtime's message-send functions, so
 * C# code can call Objective-C methods directly. Each extern binds one fixed signature to
 * objc_msgSend or objc_msgSendSuper, or to their _stret forms. The caller passes the receiver
 * handle, a selector handle and the method's arguments, and gets back the method's return value
 * unchanged. The class holds no state that the calls depend on, and nothing here requires the
 * calls to be made in any particular order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ObjCRuntime;
using UIKit;
using CoreGraphics;
using Foundation;
using PlatformMessaging = global::ApiDefinition.Messaging;

namespace ApiDefinition
{
	/// <summary>
	/// Names follow ReturnType_function_ArgType_ArgType. For example, void_objc_msgSend_CGSize_bool
	/// sends a message whose method takes a CGSize and a BOOL and returns nothing. Each pair of
	/// declarations is identical except that one targets the plain send and the other the super
	/// send.
	/// </summary>
	static class Messaging
	{
		/// <summary>
		/// Every DllImport below loads from this library path, so all entry points resolve against
		/// the one system Objective-C runtime.
		/// </summary>
		internal const string LIBOBJC_DYLIB = "/usr/lib/libobjc.dylib";

		internal static System.Reflection.Assembly this_assembly;



		/// <summary>
		/// The message-send functions must be called through a cast to the exact signature of the
		/// target method. Each extern here is one such cast. If its parameter or return types
		/// differ from what the Objective-C method really uses, the arguments land in the wrong
		/// registers or stack slots and the result is undefined.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static IntPtr IntPtr_objc_msgSend (IntPtr receiever, IntPtr selector);

		/// <summary>
		/// The super-send entry point takes the address of an objc_super structure (receiver plus
		/// the class to start lookup from) as its first argument, not a plain object handle.
		/// Dispatch then begins at that class, skipping the receiver's own overrides.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static IntPtr IntPtr_objc_msgSendSuper (IntPtr receiever, IntPtr selector);
		/// <summary>
		/// Passes one pointer-sized argument and returns a pointer-sized result, matching methods
		/// that take and return an object or other pointer.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static IntPtr IntPtr_objc_msgSend_IntPtr (IntPtr receiever, IntPtr selector, IntPtr arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static IntPtr IntPtr_objc_msgSendSuper_IntPtr (IntPtr receiever, IntPtr selector, IntPtr arg1);
		/// <summary>
		/// Returns the same pointer-sized value as IntPtr_objc_msgSend, but typed as NativeHandle
		/// so callers get a handle without converting it.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static NativeHandle NativeHandle_objc_msgSend (IntPtr receiver, IntPtr selector);



		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static NativeHandle NativeHandle_objc_msgSendSuper (IntPtr receiver, IntPtr selector);

		/// <summary>
		/// Returns the CGRect by value, which is correct only where the platform ABI returns this
		/// struct in registers.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static CGRect CGRect_objc_msgSend (IntPtr receiver, IntPtr selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static CGRect CGRect_objc_msgSendSuper (IntPtr receiver, IntPtr selector);
		/// <summary>
		/// Where the ABI returns structs of this size through memory, the callee writes the CGRect
		/// into the buffer that retval points to, so the buffer must stay valid and pinned for the
		/// call. Calling the register-return form where the ABI expects the stret form, or the
		/// reverse, yields a corrupt rectangle or a damaged stack.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend_stret")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public unsafe extern static void CGRect_objc_msgSend_stret (CGRect* retval, IntPtr receiver, IntPtr selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper_stret")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public unsafe extern static void CGRect_objc_msgSendSuper_stret (CGRect* retval, IntPtr receiver, IntPtr selector);
		/// <summary>
		/// Returns byte rather than bool because the default P/Invoke marshaling for bool is a
		/// four-byte value, while Objective-C BOOL is one byte. Callers test the result against
		/// zero.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static byte bool_objc_msgSend (IntPtr receiver, IntPtr selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static byte bool_objc_msgSendSuper (IntPtr receiver, IntPtr selector);



		/// <summary>
		/// Mixes a handle, a CGRect passed by value, a pointer and a one-byte flag. The arguments
		/// go in this exact order, so they must match the selector's parameter order one for one.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static IntPtr IntPtr_objc_msgSend_NativeHandle_CGRect_IntPtr_bool (IntPtr receiver, IntPtr selector, NativeHandle arg1, CGRect arg2, IntPtr arg3, byte arg4);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static IntPtr IntPtr_objc_msgSendSuper_NativeHandle_CGRect_IntPtr_bool (IntPtr receiver, IntPtr selector, NativeHandle arg1, CGRect arg2, IntPtr arg3, byte arg4);
		/// <summary>
		/// The flag travels as a byte for the same size reason as the bool returns. Callers pass 1
		/// for true and 0 for false.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void void_objc_msgSend_bool (IntPtr receiver, IntPtr selector, byte arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void void_objc_msgSendSuper_bool (IntPtr receiver, IntPtr selector, byte arg1);
		/// <summary>
		/// Two independent one-byte flags, in the order the selector expects them.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void void_objc_msgSend_bool_bool (IntPtr receiver, IntPtr selector, byte arg1, byte arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void void_objc_msgSendSuper_bool_bool (IntPtr receiver, IntPtr selector, byte arg1, byte arg2);
		/// <summary>
		/// Sends a single object argument, given as its NativeHandle, and discards any return
		/// value.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void void_objc_msgSend_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void void_objc_msgSendSuper_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1);
		/// <summary>
		/// NFloat has the native width of CGFloat, 32 bits on 32-bit platforms and 64 bits on
		/// 64-bit ones. A plain float or double here would misread the returned value on one of the
		/// two.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static NFloat nfloat_objc_msgSend (IntPtr receiver, IntPtr selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static NFloat nfloat_objc_msgSendSuper (IntPtr receiver, IntPtr selector);
		/// <summary>
		/// Passes one CGFloat-width argument, for methods whose only parameter is a CGFloat.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void void_objc_msgSend_nfloat (IntPtr receiver, IntPtr selector, NFloat arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void void_objc_msgSendSuper_nfloat (IntPtr receiver, IntPtr selector, NFloat arg1);
		/// <summary>
		/// UIEdgeInsets is four NFloat fields (top, left, bottom, right). Like CGRect, it has a
		/// register-return form here and a _stret form below, and the caller picks whichever fits
		/// the ABI.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static UIEdgeInsets UIEdgeInsets_objc_msgSend (IntPtr receiver, IntPtr selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static UIEdgeInsets UIEdgeInsets_objc_msgSendSuper (IntPtr receiver, IntPtr selector);
		/// <summary>
		/// Memory-return form for UIEdgeInsets: the result is written through retval instead of
		/// coming back in registers.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend_stret")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public unsafe extern static void UIEdgeInsets_objc_msgSend_stret (UIEdgeInsets* retval, IntPtr receiver, IntPtr selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper_stret")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public unsafe extern static void UIEdgeInsets_objc_msgSendSuper_stret (UIEdgeInsets* retval, IntPtr receiver, IntPtr selector);
		/// <summary>
		/// Passes the four insets by value as a single struct argument.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void void_objc_msgSend_UIEdgeInsets (IntPtr receiver, IntPtr selector, UIEdgeInsets arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void void_objc_msgSendSuper_UIEdgeInsets (IntPtr receiver, IntPtr selector, UIEdgeInsets arg1);
		/// <summary>
		/// The name says UIntPtr, but the return type is nuint, the native-width unsigned integer
		/// that matches NSUInteger.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static nuint UIntPtr_objc_msgSend (IntPtr receiver, IntPtr selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static nuint UIntPtr_objc_msgSendSuper (IntPtr receiver, IntPtr selector);
		/// <summary>
		/// CGSize holds two NFloat values. It likewise has a register-return variant and a _stret
		/// variant below.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static CGSize CGSize_objc_msgSend (IntPtr receiver, IntPtr selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static CGSize CGSize_objc_msgSendSuper (IntPtr receiver, IntPtr selector);
		/// <summary>
		/// Memory-return form for CGSize, writing the width and height through retval.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend_stret")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public unsafe extern static void CGSize_objc_msgSend_stret (CGSize* retval, IntPtr receiver, IntPtr selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper_stret")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public unsafe extern static void CGSize_objc_msgSendSuper_stret (CGSize* retval, IntPtr receiver, IntPtr selector);
		/// <summary>
		/// Passes a CGSize by value as the method's only argument.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void void_objc_msgSend_CGSize (IntPtr receiver, IntPtr selector, CGSize arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void void_objc_msgSendSuper_CGSize (IntPtr receiver, IntPtr selector, CGSize arg1);
		/// <summary>
		/// Passes one raw pointer argument, for non-object pointers or handles the caller already
		/// holds as IntPtr.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void void_objc_msgSend_IntPtr (IntPtr receiver, IntPtr selector, IntPtr arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void void_objc_msgSendSuper_IntPtr (IntPtr receiver, IntPtr selector, IntPtr arg1);
		/// <summary>
		/// Passes a CGRect by value as the method's only argument.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void void_objc_msgSend_CGRect (IntPtr receiver, IntPtr selector, CGRect arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void void_objc_msgSendSuper_CGRect (IntPtr receiver, IntPtr selector, CGRect arg1);
		/// <summary>
		/// Passes an object handle and returns the raw pointer result, which the caller turns into
		/// a managed object if it needs one.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static IntPtr IntPtr_objc_msgSend_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static IntPtr IntPtr_objc_msgSendSuper_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1);
		/// <summary>
		/// Passes an NSUInteger-width value first and an object handle second, returning a pointer.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static IntPtr IntPtr_objc_msgSend_UIntPtr_NativeHandle (IntPtr receiver, IntPtr selector, nuint arg1, NativeHandle arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static IntPtr IntPtr_objc_msgSendSuper_UIntPtr_NativeHandle (IntPtr receiver, IntPtr selector, nuint arg1, NativeHandle arg2);
		/// <summary>
		/// For methods with no arguments and no return value. Only the receiver and selector are
		/// passed.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void void_objc_msgSend (IntPtr receiver, IntPtr selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void void_objc_msgSendSuper (IntPtr receiver, IntPtr selector);
		/// <summary>
		/// Passes a CGSize followed by a one-byte BOOL flag.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void void_objc_msgSend_CGSize_bool (IntPtr receiver, IntPtr selector, CGSize arg1, byte arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void void_objc_msgSendSuper_CGSize_bool (IntPtr receiver, IntPtr selector, CGSize arg1, byte arg2);
		/// <summary>
		/// Passes one NSUInteger-width argument, for methods that take an NSUInteger and return
		/// nothing.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void void_objc_msgSend_UIntPtr (IntPtr receiver, IntPtr selector, nuint arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void void_objc_msgSendSuper_UIntPtr (IntPtr receiver, IntPtr selector, nuint arg1);
		/// <summary>
		/// Passes an NSUInteger-width value followed by a one-byte BOOL flag.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void void_objc_msgSend_UIntPtr_bool (IntPtr receiver, IntPtr selector, nuint arg1, byte arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void void_objc_msgSendSuper_UIntPtr_bool (IntPtr receiver, IntPtr selector, nuint arg1, byte arg2);
		/// <summary>
		/// Passes five arguments: two handles, a CGRect, then two more handles. The rectangle's
		/// position in the list is fixed by the selector's signature.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void void_objc_msgSend_NativeHandle_NativeHandle_CGRect_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, CGRect arg3, NativeHandle arg4, NativeHandle arg5);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void void_objc_msgSendSuper_NativeHandle_NativeHandle_CGRect_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, CGRect arg3, NativeHandle arg4, NativeHandle arg5);
		/// <summary>
		/// Passes eight arguments in the selector's order: three handles, a CGRect, a raw pointer,
		/// a second CGRect, then two handles.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void void_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_CGRect_IntPtr_CGRect_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, CGRect arg4, IntPtr arg5, CGRect arg6, NativeHandle arg7, NativeHandle arg8);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void void_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_CGRect_IntPtr_CGRect_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, CGRect arg4, IntPtr arg5, CGRect arg6, NativeHandle arg7, NativeHandle arg8);
		/// <summary>
		/// Like the eight-argument form but without the pointer and the second rectangle, leaving
		/// six arguments.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void void_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_CGRect_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, CGRect arg4, NativeHandle arg5, NativeHandle arg6);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void void_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_CGRect_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, CGRect arg4, NativeHandle arg5, NativeHandle arg6);
		/// <summary>
		/// Passes a handle, a CGRect and a raw pointer, returning nothing.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void void_objc_msgSend_NativeHandle_CGRect_IntPtr (IntPtr receiver, IntPtr selector, NativeHandle arg1, CGRect arg2, IntPtr arg3);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void void_objc_msgSendSuper_NativeHandle_CGRect_IntPtr (IntPtr receiver, IntPtr selector, NativeHandle arg1, CGRect arg2, IntPtr arg3);
		/// <summary>
		/// Passes two handles, a CGRect and a raw pointer, returning nothing.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void void_objc_msgSend_NativeHandle_NativeHandle_CGRect_IntPtr (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, CGRect arg3, IntPtr arg4);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void void_objc_msgSendSuper_NativeHandle_NativeHandle_CGRect_IntPtr (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, CGRect arg3, IntPtr arg4);
		/// <summary>
		/// Passes an object handle followed by a one-byte BOOL flag.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void void_objc_msgSend_NativeHandle_bool (IntPtr receiver, IntPtr selector, NativeHandle arg1, byte arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void void_objc_msgSendSuper_NativeHandle_bool (IntPtr receiver, IntPtr selector, NativeHandle arg1, byte arg2);
		/// <summary>
		/// A double result comes back in a floating-point register, not the integer return
		/// register. That is why it needs its own typed entry point rather than reusing a
		/// pointer-returning one.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static double Double_objc_msgSend_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static double Double_objc_msgSendSuper_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1);
		/// <summary>
		/// Passes a CGRect, a raw pointer and a CGSize, all by value, and returns a pointer result.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static IntPtr IntPtr_objc_msgSend_CGRect_IntPtr_CGSize (IntPtr receiver, IntPtr selector, CGRect arg1, IntPtr arg2, CGSize arg3);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static IntPtr IntPtr_objc_msgSendSuper_CGRect_IntPtr_CGSize (IntPtr receiver, IntPtr selector, CGRect arg1, IntPtr arg2, CGSize arg3);
		/// <summary>
		/// Takes a CGRect, a pointer and a one-byte flag, and returns the result as a NativeHandle.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static NativeHandle NativeHandle_objc_msgSend_CGRect_IntPtr_bool (IntPtr receiver, IntPtr selector, CGRect arg1, IntPtr arg2, byte arg3);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static NativeHandle NativeHandle_objc_msgSendSuper_CGRect_IntPtr_bool (IntPtr receiver, IntPtr selector, CGRect arg1, IntPtr arg2, byte arg3);

		/// <summary>
		/// An explicit static constructor, even an empty one, keeps the type from being marked
		/// beforefieldinit. The runtime therefore runs type initialization on first access to the
		/// class rather than at an earlier point of its choosing.
		/// </summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		static Messaging ()
		{
		}
	}
}
