using System.Globalization;

namespace LORVINOR.Forms.DX.Converters;

/// <summary>
/// A flag as a colour: TrueColor when set, else FalseColor.
/// </summary>
public class BoolToColorConverter : IValueConverter
{
    public Color TrueColor { get; set; } = Colors.Black;

    public Color FalseColor { get; set; } = Colors.Gray;

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        value is true ? TrueColor : FalseColor;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
        throw new NotSupportedException();
}

/// <summary>
/// A flag as a colour, the other way round: FalseColor when set, else TrueColor.
/// </summary>
public class BoolToInverseColorConverter : BoolToColorConverter, IValueConverter
{
    object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        Convert(value is not true, targetType, parameter, culture);
}

/// <summary>
/// Whether a view shows: when the flag is set.
/// </summary>
public class BoolToVisibilityConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value is true;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => value is true;
}
