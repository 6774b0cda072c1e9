using System;

namespace BradeNor.Debug.AppConfigSettings.ViewModels.Ancillary
{
	/// <summary>
	/// A setting edited as text; setting Text writes the text straight into Value.
	/// </summary>
	public class EntryAppConfigSettingViewModel(string name, object value, Type valueType)
		: AppConfigSettingViewModelBase(name, value, valueType)
	{
		public string Text
		{
			set
			{
				Value = value;

				OnPropertyChanged(nameof(Value));
			}
		}
	}
}
