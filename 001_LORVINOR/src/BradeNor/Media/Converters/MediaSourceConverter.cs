using System.ComponentModel;
using Microsoft.Maui.Controls.Xaml;

namespace BradeNor.Media.Converters;

/// <summary>
/// Specifies a converter used to convert a string to a <see cref="MediaSource"/>.
/// </summary>
public sealed class MediaSourceConverter : TypeConverter
{
	/// <summary>
	/// Prefixes a source string may start with.
	/// </summary>
	const string embeddedResourcePrefix = "embed://";
	const string fileSystemPrefix = "filesystem://";
}
