/*
 * A one-way XAML converter that picks one of two strings set from markup, based on a numeric
 * count. Both texts are write-only properties.
 */
using System.Globalization;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace LORVINOR.Forms;

public partial class PluralizationConverter : BindableObject, IValueConverter
{
	/// <summary>
	/// Stays null until set. A null input value is treated as 0 and gets the plural text, while
	/// inputs such as 1, 1.0 or "1" get the singular text.
	/// </summary>
	private string singularText;

	private string pluralText;

	public string SingularText
	{
		set
		{
			singularText = value;
		}
	}

	public string PluralText
	{
		set
		{
			pluralText = value;
		}
	}

	/// <summary>
	/// The singular text for a count of one, else the plural text.
	/// </summary>
	public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
		System.Convert.ToDouble(value ?? 0, culture) == 1 ? singularText : pluralText;

	/// <summary>
	/// Converting back throws NotSupportedException, so any binding that uses this converter must
	/// not be TwoWay.
	/// </summary>
	public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
		throw new NotSupportedException();
}
