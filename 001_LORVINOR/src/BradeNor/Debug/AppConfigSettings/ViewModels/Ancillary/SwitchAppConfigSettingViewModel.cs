namespace BradeNor.Debug.AppConfigSettings.ViewModels.Ancillary
{
	/// <summary>
	/// A bool setting shown as a switch; toggling it writes the value straight into Value.
	/// </summary>
	public class SwitchAppConfigSettingViewModel : AppConfigSettingViewModelBase
	{
		public bool SwitchedOn
		{
			set => Value = value;
		}
	}
}
