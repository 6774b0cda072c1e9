// Stand-in for what the binding runtime does when native code calls a block: the block's managed
// delegate is invoked with the native arguments turned into managed ones.
using Foundation;

namespace ObjCRuntime {
	internal static partial class Trampolines {
		internal static void InvokeBlock (nint block, params object[] args)
		{
			var del = BlockLiteral.GetTarget<Delegate> (block);
			if (del is null)
				return;
			var parameters = del.Method.GetParameters ();
			for (var i = 0; i < args.Length; i++) {
				if (args [i] is byte b && parameters [i].ParameterType == typeof (bool))
					args [i] = b != 0;
				else if (args [i] is NativeHandle handle)
					args [i] = Runtime.GetNSObject (handle);
			}
			del.DynamicInvoke (args);
		}
	}
}
