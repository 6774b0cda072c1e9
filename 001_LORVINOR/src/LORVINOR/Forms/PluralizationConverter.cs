using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace LORVINOR.Forms;

public partial class PluralizationConverter : BindableObject, IValueConverter
{
	/// <summary>
	/// Text used for a singular count; set from XAML through the write-only property.
	/// </summary>
	private string singularText;

	/// <summary>
	/// Text used for a plural count, set the same way.
	/// </summary>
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
}
