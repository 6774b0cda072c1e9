using System.ComponentModel;
using Microsoft.Maui.Controls.Xaml;
using BradeNor.Media.Core;

namespace BradeNor.Media.Converters;

/// <summary>
/// Specifies a converter used to convert a string to a <see cref="FileMediaSource"/>.
/// </summary>
public sealed class FileMediaSourceConverter : TypeConverter
{
}
