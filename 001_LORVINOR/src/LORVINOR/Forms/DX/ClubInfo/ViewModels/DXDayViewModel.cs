/*
 * One weekday entry for the club views, holding a selection flag, the day name in the current
 * culture and an optional list of per-week circle flags.
 */
using System.Globalization;

namespace LORVINOR.Forms.DX.ClubInfo.ViewModels;

public class DXDayViewModel : NotifyPropertyChanged
{
	private bool _isSelected;

	private string _text;

	private global::LORVINOR.Models.DTO.PFX.MobileService.DayOfWeek _weekDay;

	public bool IsSelected
	{
		get => _isSelected;
		set
		{
			SetProperty(ref _isSelected, value, "IsSelected");
		}
	}

	public string Text
	{
		get => _text;
		set
		{
			SetProperty(ref _text, value, "Text");
		}
	}

	public global::LORVINOR.Models.DTO.PFX.MobileService.DayOfWeek WeekDay
	{
		get => _weekDay;
		set
		{
			SetProperty(ref _weekDay, value, "WeekDay");
		}
	}

	public DXDayViewModel(global::LORVINOR.Models.DTO.PFX.MobileService.DayOfWeek day)
	{
		IsSelected = false;
		// The cast keeps the numeric value, so the model's day number picks the System.DayOfWeek
		// with the same value; the name then follows the current culture.
		Text = CultureInfo.CurrentCulture.DateTimeFormat.GetDayName((System.DayOfWeek)day);
		WeekDay = day;
	}

	/// <summary>
	/// With the day's circles: one per studied week, set where the club was not busy at this hour.
	/// </summary>
	public DXDayViewModel(global::LORVINOR.Models.DTO.PFX.MobileService.DayOfWeek day, IEnumerable<bool> circles) : this(day)
	{
		// The circles are copied into a new list, so later changes to the source sequence do not
		// show up here.
		Circles = circles.ToList();
	}

	public List<bool> Circles { get; } = [];

	public bool IsCurrentDay => (int)WeekDay == (int)DateTime.Today.DayOfWeek;
}
