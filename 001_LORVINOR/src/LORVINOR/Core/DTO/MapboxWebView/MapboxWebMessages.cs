using System.Globalization;
using System.Text.Json;
using BradeNor.DX.ChooseClub.Models;
using LORVINOR.Core.DTO.MapBox;

namespace LORVINOR.Core.DTO.MapboxWebView
{
    /// <summary>
    /// The names of the messages the web map sends the app.
    /// </summary>
    public static class Constants
    {
        public static class HybridMessages
        {
            public const string ItemClicked = "itemClicked";
            public const string MapIdle = "mapIdle";
            public const string MapInitialized = "mapInitialized";
        }
    }

    /// <summary>
    /// A club the web map marks, as its message gives it: where it is.
    /// </summary>
    public record MapClubItem(string Id, string Name, double Latitude, double Longitude) : IClubItem;

    /// <summary>
    /// Reading the web map's messages: JSON, with coordinates as [longitude, latitude].
    /// </summary>
    public static class MapboxWebMessageExtensions
    {
        public static JsonDocument ToPfJsonDocument(this string message) => JsonDocument.Parse(message);

        /// <summary>
        /// The array's items as text (numbers as they are written).
        /// </summary>
        public static string[] HandleStringArray(this JsonElement array) =>
            array.ValueKind == JsonValueKind.Array
                ? array.EnumerateArray().Select(item => item.ValueKind == JsonValueKind.String ? item.GetString() : item.GetRawText()).ToArray()
                : [];

        public static IClubItem ConvertToClubItem(this string[] coordinates)
        {
            var position = coordinates.ConvertStringArrayCoordinatesToLatLong();
            return new MapClubItem(null, null, position.Latitude, position.Longitude);
        }

        public static LatLong ConvertStringArrayCoordinatesToLatLong(this string[] coordinates) =>
            new(double.Parse(coordinates[1], CultureInfo.InvariantCulture), double.Parse(coordinates[0], CultureInfo.InvariantCulture));
    }
}
