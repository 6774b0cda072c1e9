using System.Globalization;

namespace LORVINOR.Forms.DX.ClubInfo.ViewModels;

public class DXDayViewModel : NotifyPropertyChanged
{
	private bool _isSelected;

	private string _text;

	private global::LORVINOR.Models.DTO.PFX.MobileService.DayOfWeek _weekDay;

	public bool IsSelected
	{
		set
		{
			SetProperty(ref _isSelected, value, "IsSelected");
		}
	}

	public string Text
	{
		set
		{
			SetProperty(ref _text, value, "Text");
		}
	}

	public global::LORVINOR.Models.DTO.PFX.MobileService.DayOfWeek WeekDay
	{
		set
		{
			SetProperty(ref _weekDay, value, "WeekDay");
		}
	}

	/// <summary>
	/// Starts unselected; the caller marks the chosen day.
	/// </summary>
	public DXDayViewModel(global::LORVINOR.Models.DTO.PFX.MobileService.DayOfWeek day)
	{
		IsSelected = false;
		// The cast relies on the service DayOfWeek sharing System.DayOfWeek numbering (Sunday =
		// 0), and the name follows the device culture, so Text may differ between devices.
		Text = CultureInfo.CurrentCulture.DateTimeFormat.GetDayName((System.DayOfWeek)day);
		// Views should read WeekDay, not the localized Text, to know the day.
		WeekDay = day;
	}
}
