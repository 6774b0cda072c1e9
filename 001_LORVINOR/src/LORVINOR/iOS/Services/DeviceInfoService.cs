/*
 * Reports device uptime by asking the kernel, through sysctlbyname, for its boot time and
 * subtracting that from the current Unix time in seconds.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using UIKit;
using Foundation;
using LORVINOR.Core.Services;
using BradeNor.Services;

namespace LORVINOR.iOS.Services
{
	public class DeviceInfoService : IDeviceInfoService
	{
		private const string BootTimePropertyName = "kern.boottime";

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DeviceInfoService()
		{
		}

		/// <summary>
		/// Whole seconds since the device started: now less the kernel's boot time (a timeval whose
		/// first field holds the seconds); 0 when the kernel does not answer.
		/// </summary>
		public long GetSystemUptimeSeconds()
		{
			// The buffer is sized to a TimeVal of two longs (16 bytes), which the kernel fills in
			// place; length gives the room available and receives the number of bytes written.
			var output = new byte[Marshal.SizeOf<TimeVal>()];
			long length = output.Length;
			if (sysctlbyname(BootTimePropertyName, output, ref length, 0, 0) != 0)
				return 0;
			// Example: a boot time of 1,000 s and a current time of 4,600 s give 3,600;
			// BitConverter reads the first eight bytes in the device's byte order.
			return DateTimeOffset.UtcNow.ToUnixTimeSeconds() - BitConverter.ToInt64(output, 0);
		}

		[DllImport("/usr/lib/libSystem.dylib", EntryPoint = "sysctlbyname", BestFitMapping = false, ThrowOnUnmappableChar = true)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static extern int sysctlbyname([MarshalAs(UnmanagedType.LPStr)] string property, byte[] output, ref long oldLen, long newp, uint newLen);

		/// <summary>
		/// Sequential layout matches the kernel's timeval, so Marshal.SizeOf gives the size the
		/// kernel writes.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		private struct TimeVal
		{
			long _tvSec;
			long _tvUsec;

			public long TVSec
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				set { _tvSec = value; }
			}
			public long TVUsec
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				set { _tvUsec = value; }
			}
		}
	}
}
