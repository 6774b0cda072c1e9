/*
 * A yes/no setting row: setting SwitchedOn stores the boxed bool as its Value.
 */
namespace BradeNor.Debug.AppConfigSettings.ViewModels.Ancillary
{
	public class SwitchAppConfigSettingViewModel : AppConfigSettingViewModelBase
	{
		public SwitchAppConfigSettingViewModel(string name, bool value) : base(name, value, typeof(bool))
		{
		}

		public bool SwitchedOn
		{
			set => Value = value;
		}
	}
}
