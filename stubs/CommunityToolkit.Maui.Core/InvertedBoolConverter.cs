// Stand-in for CommunityToolkit.Maui.Core's InvertedBoolConverter: turns true into false and back;
// usable in XAML as a markup extension ({toolkitCore:InvertedBoolConverter}).
using System.Globalization;

namespace CommunityToolkit.Maui.Core;

public class InvertedBoolConverter : IValueConverter, IMarkupExtension<IValueConverter>
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        value is bool flag ? !flag : throw new ArgumentException("Value must be a bool", nameof(value));

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
        Convert(value, targetType, parameter, culture);

    public IValueConverter ProvideValue(IServiceProvider serviceProvider) => this;

    object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => this;
}
