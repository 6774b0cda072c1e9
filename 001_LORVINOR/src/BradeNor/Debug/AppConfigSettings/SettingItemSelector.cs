/*
 * Chooses each settings row's template: a yes/no setting row gets the switch template, and any
 * other item gets the entry template. The templates come in through write-only setters.
 */
using Microsoft.Maui.Controls;
using BradeNor.Debug.AppConfigSettings.ViewModels.Ancillary;

namespace BradeNor.Debug.AppConfigSettings
{
	public class SettingItemSelector : DataTemplateSelector
	{
		DataTemplate _editorTemplate;
		DataTemplate _entryTemplate;
		DataTemplate _switchTemplate;

		public DataTemplate EntryTemplate
		{
			set
			{
				_entryTemplate = value;
			}
		}

		public DataTemplate EditorTemplate
		{
			set
			{
				_editorTemplate = value;
			}
		}

		public DataTemplate SwitchTemplate
		{
			set
			{
				_switchTemplate = value;
			}
		}

		protected override DataTemplate OnSelectTemplate(object item, BindableObject container) =>
			item is SwitchAppConfigSettingViewModel ? _switchTemplate : _entryTemplate;
	}
}
