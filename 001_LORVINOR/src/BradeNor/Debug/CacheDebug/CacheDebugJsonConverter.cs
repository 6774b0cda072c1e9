using System.Text.Json;
using Microsoft.Maui.Controls;

namespace BradeNor.Debug.CacheDebug
{
	/// <summary>
	/// Value converter for cache entries in the cache debug screen.
	/// </summary>
	public class CacheDebugJsonConverter : IValueConverter
	{
	}
}
