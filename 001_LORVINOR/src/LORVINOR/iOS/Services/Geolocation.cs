using System.Runtime.CompilerServices;
using Foundation;
using LORVINOR.Core;
using LORVINOR.Core.Extensions;
using LORVINOR.Core.Services;
using LORVINOR.Localization;
using BradeNor;

namespace LORVINOR.iOS.Services
{
	/// <summary>
	/// Geolocation service with no members of its own.
	/// </summary>
	public class Geolocation : IGeolocation
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Geolocation()
		{
		}
	}
}
