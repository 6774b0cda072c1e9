using Microsoft.Maui.ApplicationModel;
using BradeNor;
using System.Runtime.CompilerServices;

namespace LORVINOR.iOS.Services
{
	/// <summary>
	/// Coarse location maps to when-in-use location access, because iOS has no separate coarse
	/// permission.
	/// </summary>
	public class CoarseLocationPermission : Permissions.LocationWhenInUse, ICoarseLocationPermission
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CoarseLocationPermission() : base()
		{
			 
		}
	}
}
