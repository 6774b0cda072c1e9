/*
 * Request and coordinate models for a club search. GetClubsRequest holds a query, an optional
 * latitude and longitude, and an offset. Everything except the offset is fixed at construction,
 * and the offset can be overwritten later. LatLong is an immutable latitude and longitude pair.
 */
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;

namespace BradeNor.DX.ChooseClub.Models
{
	public partial class GetClubsRequest
	{
		private readonly string _query;
		private readonly double? _latitude;
		private readonly double? _longitude;
		private int _offset;

		public string Query
		{
			[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _query;
			}
		}

		public double? Latitude
		{
			[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _latitude;
			}
		}

		public double? Longitude
		{
			[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _longitude;
			}
		}

		/// <summary>
		/// Write-only, so callers can change the offset after construction but cannot read it back
		/// through this property.
		/// </summary>
		public int Offset
		{
			[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_offset = value;
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public GetClubsRequest(string query, double? latitude = null, double? longitude = null, int offset = 0)
		{
			_query = query;
			_latitude = latitude;
			_longitude = longitude;
			_offset = offset;
		}
	}

	public class LatLong
	{
		private readonly double _latitude;
		private readonly double _longitude;

		public double Latitude
		{
			[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _latitude;
			}
		}

		public double Longitude
		{
			[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _longitude;
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public LatLong(double latitude, double longitude)
		{
			_latitude = latitude;
			_longitude = longitude;
		}
	}
}
