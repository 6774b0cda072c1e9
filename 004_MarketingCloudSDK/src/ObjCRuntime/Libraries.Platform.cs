/*
 * Opens the app's own executable through dlopen("__Internal") so binding constants can resolve
 * their exported symbols from it.
 */
using System;
using Foundation;
using ObjCRuntime;
using MarketingCloudSDK.Mellevex.iOS;
namespace ObjCRuntime {
	[BindingImpl (global::ObjCRuntime.BindingImplOptions.Optimizable|global::ObjCRuntime.BindingImplOptions.GeneratedCode)]
	static unsafe class Libraries {
		public static class __Internal {
			public static readonly IntPtr Handle = Dlfcn.dlopen ("__Internal", 0);
		}
	}
}
