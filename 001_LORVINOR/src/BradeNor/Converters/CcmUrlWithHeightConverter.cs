/*
 * Passes a non-empty URL through AppendUrlParam, and returns an empty string for a null or empty
 * value.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using System.Web;
using LORVINOR.Core.BusinessLogic.Extensions;

namespace BradeNor.Converters;

public class CcmUrlWithHeightConverter :
    IValueConverter
{
    /// <summary>
    /// Match.Value keeps its "&amp;height=" prefix and stops at the next &amp; or at the end, so
    /// "a?x=1&amp;height=40&amp;y=2" gives "&amp;height=40"; with no match it is empty.
    /// </summary>
    public object? Convert(object? value, Type? targetType, object? parameter, CultureInfo culture) =>
        !string.IsNullOrEmpty((string?)value) ? ((string)value!).AppendUrlParam("height", "X", Regex.Match((string)value, @"&height=(.*?)(?=&|$)").Value + $"&v={StaticValues.CcmVersion}") : string.Empty;

    public object? ConvertBack(object? value, Type? targetType, object? parameter, CultureInfo culture) =>
        throw new NotSupportedException();
}
