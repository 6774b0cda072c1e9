/*
 * Implements BradeNor.IGeolocation for iOS with a parameterless constructor.
 */
using System.Runtime.CompilerServices;
using Foundation;
using LORVINOR.Core;
using LORVINOR.Core.Extensions;
using LORVINOR.Core.Services;
using BradeNor;

namespace LORVINOR.iOS.Services
{
	public class Geolocation : BradeNor.IGeolocation
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Geolocation()
		{
		}
	}
}
