using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using ObjCRuntime;

#pragma warning disable CS0169
#pragma warning disable CS8600
#pragma warning disable CS8601
#pragma warning disable CS8602
#pragma warning disable CS8603
#pragma warning disable CS0649
#pragma warning disable CS8625
#pragma warning disable CS8618

namespace ObjCRuntime {
	public sealed class __Registrar__ : IManagedRegistrar {
		[MethodImpl (MethodImplOptions.NoInlining)]
		public __Registrar__ ()
		{
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		void IManagedRegistrar.RegisterWrapperTypes (Dictionary<RuntimeTypeHandle, RuntimeTypeHandle> type)
		{
		}

	}

} /* namespace ObjCRuntime */
