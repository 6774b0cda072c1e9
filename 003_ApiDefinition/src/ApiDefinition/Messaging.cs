/*
 * Declares P/Invoke bindings into the Objective-C runtime library. Each binding maps one concrete
 * C# prototype onto either objc_msgSend or objc_msgSendSuper. Neither native entry point checks
 * the arguments it is given. A caller must therefore choose the binding whose return type and
 * argument types, in order, match the selector's real signature; otherwise values land in the
 * wrong registers or stack slots. Each name spells the return type first and then the argument
 * types in order, and each objc_msgSend binding is paired with an objc_msgSendSuper binding of
 * identical shape. The bindings read no shared state and need no setup beyond a valid receiver and
 * selector pointer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ObjCRuntime;

#nullable disable

namespace ApiDefinition
{
	/// <summary>
	/// Being static, the class has no instances. Being internal, its bindings can only be called
	/// from inside this assembly. Each member below is an extern bound to one of two native symbols
	/// in the same library.
	/// </summary>
	internal static class Messaging
	{
		/// <summary>
		/// Every DllImport below names this path, so the loader resolves both entry points from
		/// this one library. Changing the value retargets all bindings at once. Being const, the
		/// string is baked into each attribute at compile time.
		/// </summary>
		internal const string LIBOBJC_DYLIB = "/usr/lib/libobjc.dylib";
		internal static System.Reflection.Assembly this_assembly;

		/// <summary>
		/// An explicit static constructor, even an empty one, stops the C# compiler from marking
		/// the type beforefieldinit. Type initialization then happens at first access to a static
		/// member rather than at a time the runtime picks.
		/// </summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		static Messaging ()
		{
		}

#region Type 1

		/// <summary>
		/// Pointer-sized return with no arguments beyond receiver and selector. Returning nint
		/// hands back the raw value unwrapped, leaving its meaning to the caller. NoInlining, which
		/// is on every binding in the class, keeps each call as its own managed frame instead of
		/// being folded into the caller.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static /* IntPtr_objc_msgSend */ nint
		IntPtr_objc_msgSend /* IntPtr_objc_msgSend */
			(IntPtr receiever, IntPtr selector);

		/// <summary>
		/// objc_msgSendSuper expects its first argument to point at an objc_super structure holding
		/// the receiver and the class where method lookup starts, not at the object itself. A plain
		/// object pointer passed here would be read as that structure.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static /* IntPtr_objc_msgSendSuper */ nint
		IntPtr_objc_msgSendSuper /* IntPtr_objc_msgSendSuper */
			(IntPtr receiever, IntPtr selector);

		/// <summary>
		/// IntPtr and nint are the same pointer-sized signed integer at runtime. On a 64-bit
		/// process, arg1 therefore fills 8 bytes and on a 32-bit one 4 bytes, which matches a
		/// native pointer or NSInteger parameter.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static /* IntPtr_objc_msgSend_IntPtr */ nint
		IntPtr_objc_msgSend_IntPtr /* IntPtr_objc_msgSend_IntPtr */
			(IntPtr receiever, IntPtr selector, IntPtr arg1);

		/// <summary>
		/// Same single pointer-sized argument as the binding above, but lookup begins at the
		/// superclass recorded in the objc_super structure that the first argument points to.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static /* IntPtr_objc_msgSendSuper_IntPtr */ nint
		IntPtr_objc_msgSendSuper_IntPtr /* IntPtr_objc_msgSendSuper_IntPtr */
			(IntPtr receiever, IntPtr selector, IntPtr arg1);

		#endregion
		
		#region Type 4

		/// <summary>
		/// Same entry point and argument list as IntPtr_objc_msgSend; only the declared return type
		/// differs, here NativeHandle from ObjCRuntime. Use it when the selector returns an object
		/// and the caller wants it typed that way.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern NativeHandle NativeHandle_objc_msgSend (IntPtr receiver, IntPtr selector);

		/// <summary>
		/// Superclass dispatch with no explicit arguments, returning a NativeHandle. The receiver
		/// argument must still be the objc_super pointer.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern NativeHandle NativeHandle_objc_msgSendSuper (IntPtr receiver, IntPtr selector);

		/// <summary>
		/// One handle argument and no result. Use it only for selectors with a single object or
		/// pointer parameter and a void return. A non-void selector called through this binding
		/// runs normally, but its result never reaches the caller.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void void_objc_msgSend_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1);

		/// <summary>
		/// Void superclass call with one handle argument. It lets an override forward a one-object
		/// message to the inherited implementation.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void void_objc_msgSendSuper_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1);
		
		/// <summary>
		/// Two handle arguments, passed in declaration order: arg1 fills the first slot after the
		/// selector and arg2 the second. Swapping them at a call site still compiles because both
		/// have the same type, and the runtime will not detect it.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void void_objc_msgSend_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2);

		/// <summary>
		/// Void superclass call taking two handles in the same order as the selector declares them.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void void_objc_msgSendSuper_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2);

		/// <summary>
		/// Handle in, handle out: the shape for a selector that takes one object and returns one.
		/// It differs from void_objc_msgSend_NativeHandle only in that the result is kept.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern NativeHandle NativeHandle_objc_msgSend_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1);

		/// <summary>
		/// Superclass form of the one-handle-in, one-handle-out shape.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1);

		#endregion
		#region Type 5

		/// <summary>
		/// The smallest shape: only the implicit receiver and selector, with no result. A
		/// parameterless selector with a void return binds here, since no other binding in the
		/// class has this exact prototype.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void void_objc_msgSend (IntPtr receiver, IntPtr selector);

		/// <summary>
		/// Calls the inherited parameterless void method, for example from an override that must
		/// run the parent behaviour first or last.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void void_objc_msgSendSuper (IntPtr receiver, IntPtr selector);

		/// <summary>
		/// nuint is pointer-sized and unsigned, so 5 travels as a full 8-byte word on 64-bit. A
		/// negative value needs an explicit cast and wraps: in an unchecked context, (nuint)(-1)
		/// becomes the type's maximum value.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static /* void */ void
		void_objc_msgSend_UIntPtr (IntPtr receiver, IntPtr selector, nuint arg1);

		/// <summary>
		/// Superclass dispatch with one unsigned pointer-sized argument and no result.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static /* void */ void
		void_objc_msgSendSuper_UIntPtr (IntPtr receiver, IntPtr selector, nuint arg1);

		#endregion
		#region type 6

		/// <summary>
		/// The return is marshalled as a single byte (UnmanagedType.I1): a zero byte becomes false
		/// and any nonzero byte true. Without the attribute, default P/Invoke bool marshalling
		/// reads a 4-byte value, which does not match a one-byte native BOOL and can pick up
		/// unrelated upper bytes.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		[return: MarshalAs (UnmanagedType.I1)]
		public static extern /* BOOL */ bool bool_objc_msgSend (IntPtr receiver, IntPtr selector);

		/// <summary>
		/// Same one-byte BOOL return rule, applied to a superclass call with no arguments.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		[return: MarshalAs (UnmanagedType.I1)]
		public static extern /* BOOL */ bool bool_objc_msgSendSuper (IntPtr receiver, IntPtr selector);

		/// <summary>
		/// The I1 attribute also governs the argument: true is sent as the byte 1 and false as 0,
		/// in one byte instead of the 4-byte default.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void void_objc_msgSend_bool (IntPtr receiver, IntPtr selector, /* BOOL */ [MarshalAs (UnmanagedType.I1)] bool arg1);

		/// <summary>
		/// Superclass variant of the one-byte bool setter shape; the argument is again marshalled
		/// as a single byte.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void void_objc_msgSendSuper_bool (IntPtr receiver, IntPtr selector, /* BOOL */ [MarshalAs (UnmanagedType.I1)] bool arg1);

		/// <summary>
		/// Same arguments as IntPtr_objc_msgSend_IntPtr but without a result. Pick this one for
		/// void selectors so callers are not handed a meaningless value.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static /* void */ void
		void_objc_msgSend_IntPtr (IntPtr receiver, IntPtr selector, IntPtr arg1);
		
		/// <summary>
		/// Void superclass call with one raw pointer-sized argument.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static /* void */ void
		void_objc_msgSendSuper_IntPtr (IntPtr receiver, IntPtr selector, IntPtr arg1);

		#endregion
		#region Type 7

		/// <summary>
		/// On common 64-bit ABIs such as arm64 and x86-64, floating-point results come back in a
		/// floating-point register, not the integer return register. A selector returning double
		/// therefore needs this double-typed prototype; reading it through an integer-returning
		/// binding yields unrelated bits.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static /* double */ double
		Double_objc_msgSend (IntPtr receiver, IntPtr selector);

		/// <summary>
		/// Superclass call whose double result is read from the floating-point return register, for
		/// the same reason as the binding above.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static /* double */ double
		Double_objc_msgSendSuper (IntPtr receiver, IntPtr selector);

		/// <summary>
		/// The double argument also travels in a floating-point register. If the bits of 1.5 were
		/// forced into an nint parameter, they would land in an integer register where the callee
		/// does not look.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static /* void */ void
		void_objc_msgSend_Double (IntPtr receiver, IntPtr selector, double arg1);

		/// <summary>
		/// Superclass form of the double-argument setter shape.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static /* void */ void
		void_objc_msgSendSuper_Double (IntPtr receiver, IntPtr selector, double arg1);

		#endregion

		#region Type 8

		/// <summary>
		/// Four handle arguments and no result. From here on, bindings differ mainly in argument
		/// count and in where bool or nuint values sit among the handles. Each position must match
		/// the selector's parameter position exactly.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static /* void */ void
		void_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4);

		/// <summary>
		/// Void superclass call with four handles in selector order.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static /* void */ void
		void_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4);

		/// <summary>
		/// Three handles in and one handle out. Counting the NativeHandle segments after
		/// "objc_msgSend" in the name gives the argument count: three.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static /* NativeHandle */ NativeHandle
		NativeHandle_objc_msgSend_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3);

		/// <summary>
		/// Superclass variant taking three handles and returning a handle.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static /* NativeHandle */ NativeHandle
		NativeHandle_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3);

		/// <summary>
		/// Three handles with no result; otherwise the same argument list as the binding above.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static /* void */ void
		void_objc_msgSend_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3);

		/// <summary>
		/// Void superclass call with three handle arguments.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static /* void */ void
		void_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3);

		/// <summary>
		/// Takes an unsigned pointer-sized value and returns a handle, for a selector declared with
		/// one NSUInteger-style parameter and an object result. An index of 2 is passed as nuint 2.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static /* NativeHandle */ NativeHandle
		NativeHandle_objc_msgSend_UIntPtr (IntPtr receiver, IntPtr selector, nuint arg1);

		/// <summary>
		/// Superclass variant of the unsigned-in, handle-out shape.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static /* NativeHandle */ NativeHandle
		NativeHandle_objc_msgSendSuper_UIntPtr (IntPtr receiver, IntPtr selector, nuint arg1);

		/// <summary>
		/// A handle first, then an nuint. Argument order follows the native method, so a selector
		/// whose unsigned parameter comes first needs a different binding, not this one with
		/// swapped values.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static /* void */ void
		void_objc_msgSend_NativeHandle_UIntPtr (IntPtr receiver, IntPtr selector, NativeHandle arg1, nuint arg2);

		/// <summary>
		/// Void superclass call taking a handle followed by an unsigned pointer-sized value.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static /* void */ void
		void_objc_msgSendSuper_NativeHandle_UIntPtr (IntPtr receiver, IntPtr selector, NativeHandle arg1, nuint arg2);

		/// <summary>
		/// arg2 is passed by reference: the native side receives the address of the caller's
		/// variable and may store a new handle there, which the caller sees after return. C#
		/// requires that variable to be assigned before the call. arg1 is passed by value.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static /* void */ void
		void_objc_msgSend_NativeHandle_ref_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, ref NativeHandle arg2);

		/// <summary>
		/// Superclass form of the by-reference shape; the same write-back applies, and the first
		/// argument must still be the objc_super pointer.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static /* void */ void
		void_objc_msgSendSuper_NativeHandle_ref_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, ref NativeHandle arg2);

		/// <summary>
		/// Two handles in and one handle out; a common shape for selectors with two object
		/// parameters and an object result.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static /* NativeHandle */ NativeHandle
		NativeHandle_objc_msgSend_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2);

		/// <summary>
		/// Superclass variant taking two handles and returning a handle.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static /* NativeHandle */ NativeHandle
		NativeHandle_objc_msgSendSuper_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2);

		#endregion
		
		#region Type 9

		/// <summary>
		/// Four handles in and one handle out. The region grows one handle at a time, so the
		/// argument count must be matched exactly; an extra or missing argument shifts every later
		/// value by one slot.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern NativeHandle NativeHandle_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4);

		/// <summary>
		/// Superclass variant with four handle arguments and a handle result.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4);

		/// <summary>
		/// Five handles in and one handle out.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern NativeHandle NativeHandle_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, NativeHandle arg5);

		/// <summary>
		/// Superclass variant with five handle arguments.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, NativeHandle arg5);

		/// <summary>
		/// Six handles in and one handle out. With receiver and selector this makes eight values,
		/// which exactly fills arm64's eight integer argument registers.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern NativeHandle NativeHandle_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, NativeHandle arg5, NativeHandle arg6);

		/// <summary>
		/// Superclass variant with six handle arguments.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, NativeHandle arg5, NativeHandle arg6);

		/// <summary>
		/// Seven handles in and one handle out. Counting receiver and selector, this is nine
		/// values, so on arm64 the last one is passed on the stack.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern NativeHandle NativeHandle_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, NativeHandle arg5, NativeHandle arg6, NativeHandle arg7);

		/// <summary>
		/// Superclass variant with seven handle arguments.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, NativeHandle arg5, NativeHandle arg6, NativeHandle arg7);

		/// <summary>
		/// Eight handles followed by a one-byte bool as the ninth argument. With receiver and
		/// selector, eleven values are passed, more than fit in integer argument registers on arm64
		/// (eight) or x86-64 (six). The trailing ones go on the stack, so the declared I1 width of
		/// arg9 is part of the layout.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern NativeHandle NativeHandle_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_bool (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, NativeHandle arg5, NativeHandle arg6, NativeHandle arg7, NativeHandle arg8, [MarshalAs (UnmanagedType.I1)] bool arg9);

		/// <summary>
		/// Superclass variant of the eight-handle, trailing-bool shape; the same stack layout rules
		/// apply.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_bool (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, NativeHandle arg5, NativeHandle arg6, NativeHandle arg7, NativeHandle arg8, [MarshalAs (UnmanagedType.I1)] bool arg9);

		/// <summary>
		/// Five handles and then an nuint as the sixth argument, returning a handle.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern NativeHandle NativeHandle_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_UIntPtr (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, NativeHandle arg5, nuint arg6);

		/// <summary>
		/// Superclass variant with five handles followed by an unsigned value.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_UIntPtr (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, NativeHandle arg5, nuint arg6);

		/// <summary>
		/// Six handles and then an nuint as the seventh argument, returning a handle.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern NativeHandle NativeHandle_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_UIntPtr (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, NativeHandle arg5, NativeHandle arg6, nuint arg7);

		/// <summary>
		/// Superclass variant with six handles followed by an unsigned value.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_UIntPtr (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, NativeHandle arg5, NativeHandle arg6, nuint arg7);

		/// <summary>
		/// Seven handles and then an nuint as the eighth argument, returning a handle.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern NativeHandle NativeHandle_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_UIntPtr (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, NativeHandle arg5, NativeHandle arg6, NativeHandle arg7, nuint arg8);

		/// <summary>
		/// Superclass variant with seven handles followed by an unsigned value.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_UIntPtr (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, NativeHandle arg5, NativeHandle arg6, NativeHandle arg7, nuint arg8);

		/// <summary>
		/// Four handles and then an nuint as the fifth argument, returning a handle.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern NativeHandle NativeHandle_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle_UIntPtr (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, nuint arg5);

		/// <summary>
		/// Superclass variant with four handles followed by an unsigned value.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_NativeHandle_UIntPtr (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, nuint arg5);

		/// <summary>
		/// Void call with a handle and then a one-byte bool. Passing true sends the byte 1 right
		/// after the handle.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void
		void_objc_msgSend_NativeHandle_bool (IntPtr receiver, IntPtr selector, NativeHandle arg1, [MarshalAs (UnmanagedType.I1)] bool arg2);

		/// <summary>
		/// Superclass variant of the handle-then-bool setter shape.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void
		void_objc_msgSendSuper_NativeHandle_bool (IntPtr receiver, IntPtr selector, NativeHandle arg1, [MarshalAs (UnmanagedType.I1)] bool arg2);

		/// <summary>
		/// The bool sits between two handles. Its I1 width must match the native parameter, or arg3
		/// is read from the wrong place when it spills to the stack.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void
		void_objc_msgSend_NativeHandle_bool_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, [MarshalAs (UnmanagedType.I1)] bool arg2, NativeHandle arg3);

		/// <summary>
		/// Superclass variant with the bool between two handles.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void
		void_objc_msgSendSuper_NativeHandle_bool_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, [MarshalAs (UnmanagedType.I1)] bool arg2, NativeHandle arg3);

		/// <summary>
		/// Two adjacent bools, each marshalled as one byte. Passing (true, false) sends the bytes 1
		/// and 0 in that order between the two handles.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void
		void_objc_msgSend_NativeHandle_bool_bool_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, [MarshalAs (UnmanagedType.I1)] bool arg2, [MarshalAs (UnmanagedType.I1)] bool arg3, NativeHandle arg4);

		/// <summary>
		/// Superclass variant with two adjacent one-byte bools.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void
		void_objc_msgSendSuper_NativeHandle_bool_bool_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, [MarshalAs (UnmanagedType.I1)] bool arg2, [MarshalAs (UnmanagedType.I1)] bool arg3, NativeHandle arg4);

		/// <summary>
		/// Combines the one-byte BOOL return with a single handle argument, for a selector that
		/// takes one object and answers yes or no.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		[return: MarshalAs (UnmanagedType.I1)]
		public static extern /* BOOL */ bool
		bool_objc_msgSend_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1);

		/// <summary>
		/// Superclass variant returning a one-byte BOOL for one handle argument.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		[return: MarshalAs (UnmanagedType.I1)]
		public static extern /* BOOL */ bool
		bool_objc_msgSendSuper_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1);

		/// <summary>
		/// Four handles in and a one-byte BOOL out.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		[return: MarshalAs (UnmanagedType.I1)]
		public static extern /* BOOL */ bool
		bool_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4);

		/// <summary>
		/// Superclass variant with four handles and a BOOL result.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		[return: MarshalAs (UnmanagedType.I1)]
		public static extern /* BOOL */ bool
		bool_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4);

		/// <summary>
		/// Three handles in and a one-byte BOOL out.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		[return: MarshalAs (UnmanagedType.I1)]
		public static extern /* BOOL */ bool
		bool_objc_msgSend_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3);

		/// <summary>
		/// Superclass variant with three handles and a BOOL result.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		[return: MarshalAs (UnmanagedType.I1)]
		public static extern /* BOOL */ bool
		bool_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3);

		/// <summary>
		/// A raw IntPtr first and a handle second. Use it when the caller already holds the first
		/// value as a pointer-sized integer rather than a NativeHandle.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void
		void_objc_msgSend_IntPtr_NativeHandle (IntPtr receiver, IntPtr selector, IntPtr arg1, NativeHandle arg2);

		/// <summary>
		/// Superclass variant with a raw pointer followed by a handle.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void
		void_objc_msgSendSuper_IntPtr_NativeHandle (IntPtr receiver, IntPtr selector, IntPtr arg1, NativeHandle arg2);

		/// <summary>
		/// Five handles and no result.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void
		void_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, NativeHandle arg5);

		/// <summary>
		/// Void superclass call with five handles.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void
		void_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, NativeHandle arg5);

		/// <summary>
		/// Six handles and no result.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void
		void_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, NativeHandle arg5, NativeHandle arg6);

		/// <summary>
		/// Void superclass call with six handles.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void
		void_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, NativeHandle arg5, NativeHandle arg6);

		/// <summary>
		/// Seven handles and no result.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void
		void_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, NativeHandle arg5, NativeHandle arg6, NativeHandle arg7);

		/// <summary>
		/// Void superclass call with seven handles.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void
		void_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, NativeHandle arg5, NativeHandle arg6, NativeHandle arg7);

		/// <summary>
		/// Eight arguments with nuint in fourth place: arg1 to arg3 are handles, arg4 is unsigned,
		/// and arg5 to arg8 are handles. The name spells this order out, which is how to check it
		/// against the selector.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void
		void_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_UIntPtr_NativeHandle_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, nuint arg4, NativeHandle arg5, NativeHandle arg6, NativeHandle arg7, NativeHandle arg8);

		/// <summary>
		/// Superclass variant with the unsigned value fourth among eight arguments.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void
		void_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_UIntPtr_NativeHandle_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, nuint arg4, NativeHandle arg5, NativeHandle arg6, NativeHandle arg7, NativeHandle arg8);

		/// <summary>
		/// Same layout as the binding two above, plus a ninth handle at the end.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void
		void_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_UIntPtr_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, nuint arg4, NativeHandle arg5, NativeHandle arg6, NativeHandle arg7, NativeHandle arg8, NativeHandle arg9);

		/// <summary>
		/// Superclass variant of the nine-argument layout with nuint fourth.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void
		void_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_UIntPtr_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, nuint arg4, NativeHandle arg5, NativeHandle arg6, NativeHandle arg7, NativeHandle arg8, NativeHandle arg9);

		/// <summary>
		/// Two handles, a one-byte bool third, then a handle.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void
		void_objc_msgSend_NativeHandle_NativeHandle_bool_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, [MarshalAs (UnmanagedType.I1)] bool arg3, NativeHandle arg4);

		/// <summary>
		/// Superclass variant with the bool third among four arguments.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void
		void_objc_msgSendSuper_NativeHandle_NativeHandle_bool_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, [MarshalAs (UnmanagedType.I1)] bool arg3, NativeHandle arg4);

		/// <summary>
		/// Three handles, a one-byte bool fourth, then a handle.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void
		void_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_bool_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, [MarshalAs (UnmanagedType.I1)] bool arg4, NativeHandle arg5);

		/// <summary>
		/// Superclass variant with the bool fourth among five arguments.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void
		void_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_bool_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, [MarshalAs (UnmanagedType.I1)] bool arg4, NativeHandle arg5);

		/// <summary>
		/// Four handles, a one-byte bool fifth, then a handle.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void
		void_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle_bool_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, [MarshalAs (UnmanagedType.I1)] bool arg5, NativeHandle arg6);

		/// <summary>
		/// Superclass variant with the bool fifth among six arguments.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void
		void_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_NativeHandle_bool_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, [MarshalAs (UnmanagedType.I1)] bool arg5, NativeHandle arg6);

		/// <summary>
		/// Four handles, a one-byte bool fifth, then two handles, for seven arguments in all.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void
		void_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle_bool_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, [MarshalAs (UnmanagedType.I1)] bool arg5, NativeHandle arg6, NativeHandle arg7);

		/// <summary>
		/// Superclass variant of the seven-argument layout with the bool fifth.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void
		void_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_NativeHandle_bool_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, [MarshalAs (UnmanagedType.I1)] bool arg5, NativeHandle arg6, NativeHandle arg7);

		/// <summary>
		/// Five handles, a one-byte bool sixth, then one handle.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void
		void_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_bool_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, NativeHandle arg5, [MarshalAs (UnmanagedType.I1)] bool arg6, NativeHandle arg7);

		/// <summary>
		/// Superclass variant with the bool sixth among seven arguments.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void
		void_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_bool_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, NativeHandle arg5, [MarshalAs (UnmanagedType.I1)] bool arg6, NativeHandle arg7);

		/// <summary>
		/// Four handles ending with a one-byte bool as the fifth argument, and no result.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void
		void_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle_bool (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, [MarshalAs (UnmanagedType.I1)] bool arg5);

		/// <summary>
		/// Superclass variant ending with the trailing bool.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void
		void_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_NativeHandle_bool (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, [MarshalAs (UnmanagedType.I1)] bool arg5);

		/// <summary>
		/// Five handles, a bool sixth, then two handles, for eight arguments in all.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void
		void_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_bool_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, NativeHandle arg5, [MarshalAs (UnmanagedType.I1)] bool arg6, NativeHandle arg7, NativeHandle arg8);

		/// <summary>
		/// Superclass variant of the eight-argument layout with the bool sixth.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void
		void_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_bool_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, NativeHandle arg5, [MarshalAs (UnmanagedType.I1)] bool arg6, NativeHandle arg7, NativeHandle arg8);

		/// <summary>
		/// Five handles, a bool sixth, then three handles, for nine arguments in all.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void
		void_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_bool_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, NativeHandle arg5, [MarshalAs (UnmanagedType.I1)] bool arg6, NativeHandle arg7, NativeHandle arg8, NativeHandle arg9);

		/// <summary>
		/// Superclass variant of the nine-argument layout with the bool sixth.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void
		void_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_bool_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, NativeHandle arg5, [MarshalAs (UnmanagedType.I1)] bool arg6, NativeHandle arg7, NativeHandle arg8, NativeHandle arg9);

		/// <summary>
		/// Six handles, a bool seventh, then three handles: ten arguments, the longest list in the
		/// class.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void
		void_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_bool_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, NativeHandle arg5, NativeHandle arg6, [MarshalAs (UnmanagedType.I1)] bool arg7, NativeHandle arg8, NativeHandle arg9, NativeHandle arg10);

		/// <summary>
		/// Superclass variant of the ten-argument layout.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void
		void_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_bool_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, NativeHandle arg5, NativeHandle arg6, [MarshalAs (UnmanagedType.I1)] bool arg7, NativeHandle arg8, NativeHandle arg9, NativeHandle arg10);

		/// <summary>
		/// Four handles, an nuint fifth, then a handle.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void
		void_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle_UIntPtr_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, nuint arg5, NativeHandle arg6);

		/// <summary>
		/// Superclass variant with the unsigned value fifth among six arguments.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void
		void_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_NativeHandle_UIntPtr_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, nuint arg5, NativeHandle arg6);

		/// <summary>
		/// Five handles, an nuint sixth, then a handle.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void
		void_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_UIntPtr_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, NativeHandle arg5, nuint arg6, NativeHandle arg7);

		/// <summary>
		/// Superclass variant with the unsigned value sixth among seven arguments.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void
		void_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_UIntPtr_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, NativeHandle arg5, nuint arg6, NativeHandle arg7);

		/// <summary>
		/// Same arguments as the five-handle void binding, but the result comes back as a raw nint.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* IntPtr */ nint
		IntPtr_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, NativeHandle arg5);

		/// <summary>
		/// Superclass variant returning a raw nint for five handles.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* IntPtr */ nint
		IntPtr_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, NativeHandle arg5);
		
		/// <summary>
		/// Seven handles in and a raw nint out.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* IntPtr */ nint
		IntPtr_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, NativeHandle arg5, NativeHandle arg6, NativeHandle arg7);

		/// <summary>
		/// Superclass variant returning a raw nint for seven handles.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* IntPtr */ nint
		IntPtr_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4, NativeHandle arg5, NativeHandle arg6, NativeHandle arg7);

		/// <summary>
		/// One handle in and a raw nint out. It takes the same arguments as
		/// NativeHandle_objc_msgSend_NativeHandle but returns the unwrapped value.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* IntPtr */ nint
		IntPtr_objc_msgSend_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1);

		/// <summary>
		/// Superclass variant returning a raw nint for one handle.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* IntPtr */ nint
		IntPtr_objc_msgSendSuper_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1);

		/// <summary>
		/// Three handles in and a raw nint out.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* IntPtr */ nint
		IntPtr_objc_msgSend_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3);

		/// <summary>
		/// Superclass variant returning a raw nint for three handles.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* IntPtr */ nint
		IntPtr_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3);
		
		/// <summary>
		/// Two handles, a raw IntPtr third, then a handle, with no result.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void
		void_objc_msgSend_NativeHandle_NativeHandle_IntPtr_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, IntPtr arg3, NativeHandle arg4);

		/// <summary>
		/// Superclass variant with the raw pointer third among four arguments.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* void */ void
		void_objc_msgSendSuper_NativeHandle_NativeHandle_IntPtr_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2, IntPtr arg3, NativeHandle arg4);

		#endregion

		#region Type 12

		/// <summary>
		/// Unsigned pointer-sized return. Values above nint.MaxValue stay positive here, whereas
		/// IntPtr_objc_msgSend would show the same bits as a negative number.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static /* UIntPtr */ nuint
		UIntPtr_objc_msgSend (IntPtr receiver, IntPtr selector);

		/// <summary>
		/// Superclass variant returning an unsigned pointer-sized value.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static /* UIntPtr */ nuint
		UIntPtr_objc_msgSendSuper (IntPtr receiver, IntPtr selector);

		#endregion

		#region Type 20

		/// <summary>
		/// Same arguments as NativeHandle_objc_msgSend_NativeHandle_NativeHandle, for callers that
		/// want the result as an unwrapped nint.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static /* NativeHandle/IntPtr */ nint
		IntPtr_objc_msgSend_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2);

		/// <summary>
		/// Superclass variant returning a raw nint for two handles.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static /* NativeHandle/IntPtr */ nint
		IntPtr_objc_msgSendSuper_NativeHandle_NativeHandle (IntPtr receiver, IntPtr selector, NativeHandle arg1, NativeHandle arg2);
		#endregion

		#region Type 18
		/// <summary>
		/// NFloat is float on 32-bit processes and double on 64-bit, matching the native CGFloat
		/// width. Like double, it comes back in a floating-point register, so it needs its own
		/// prototype.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* NFloat */ System.Runtime.InteropServices.NFloat nfloat_objc_msgSend (IntPtr receiver, IntPtr selector);
		
		/// <summary>
		/// Superclass variant returning an NFloat.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern /* NFloat */ System.Runtime.InteropServices.NFloat nfloat_objc_msgSendSuper (IntPtr receiver, IntPtr selector);
		
		/// <summary>
		/// Passes one NFloat in a floating-point register. On 64-bit, 2.5 travels as an 8-byte
		/// double.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern void void_objc_msgSend_nfloat (IntPtr receiver, IntPtr selector, System.Runtime.InteropServices.NFloat arg1);
		
		/// <summary>
		/// Superclass variant of the NFloat setter shape.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern void void_objc_msgSendSuper_nfloat (IntPtr receiver, IntPtr selector, System.Runtime.InteropServices.NFloat arg1);

		#endregion

		#region Type 21

		/// <summary>
		/// A signed pointer-sized argument and a handle result. Negative values pass through
		/// unchanged, so -1 arrives as -1; through the nuint bindings the same bits would read as
		/// the maximum unsigned value.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern NativeHandle NativeHandle_objc_msgSend_IntPtr (IntPtr receiver, IntPtr selector, nint arg1);

		/// <summary>
		/// Superclass variant taking a signed pointer-sized argument.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern NativeHandle NativeHandle_objc_msgSendSuper_IntPtr (IntPtr receiver, IntPtr selector, nint arg1);
		
		/// <summary>
		/// A signed pointer-sized value first, then a handle, returning a handle.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern NativeHandle NativeHandle_objc_msgSend_IntPtr_NativeHandle (IntPtr receiver, IntPtr selector, nint arg1, NativeHandle arg2);

		/// <summary>
		/// Superclass variant with the signed value first and a handle second.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static extern NativeHandle NativeHandle_objc_msgSendSuper_IntPtr_NativeHandle (IntPtr receiver, IntPtr selector, nint arg1, NativeHandle arg2);

		#endregion

	}
}
