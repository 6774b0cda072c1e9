namespace BradeNor.Debug.AppConfigSettings.Models
{
	/// <summary>
	/// Whether a setting's details page shows its value or the field that edits it.
	/// </summary>
	public enum SettingDetailsState
	{
		Read,
		Edit
	}
}
