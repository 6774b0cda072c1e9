using System.Text.Json;
using Microsoft.Maui.Controls;

namespace BradeNor.Debug.CacheDebug
{
	/// <summary>
	/// Value converter for cache entries in the cache debug screen.
	/// </summary>
	public class CacheDebugJsonConverter : IValueConverter
	{
		/// <summary>
		/// An entry's JSON, indented to be read; a stored text shows as it is.
		/// </summary>
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			if (value is not string json)
				return value;

			var element = JsonSerializer.Deserialize<JsonElement>(json);
			return element.ValueKind == JsonValueKind.String
				? element.GetString()
				: JsonSerializer.Serialize(element, new JsonSerializerOptions { WriteIndented = true });
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) =>
			throw new NotSupportedException();
	}
}
