namespace LORVINOR.Forms.DX.ClubInfo.ViewModels;

public class DXHourColumnViewModel : NotifyPropertyChanged
{
	private double _visits;

	private bool _isCurrent;

	private int _hour;

	public double Visits
	{
		set
		{
			SetProperty(ref _visits, value, "Visits");
		}
	}

	public Thickness Margin
	{
		set
		{
			// Uses the compiler-backed field keyword, so Margin has no named backing field.
			SetProperty(ref field, value, "Margin");
		}
	}

	public bool IsCurrent
	{
		set
		{
			SetProperty(ref _isCurrent, value, "IsCurrent");
		}
	}

	/// <summary>
	/// Hour is the visit column's hour, used alongside Visits and IsCurrent.
	/// </summary>
	public int Hour
	{
		get => _hour;
		set
		{
			SetProperty(ref _hour, value, "Hour");
		}
	}

	public DXHourColumnViewModel()
	{
	}

	/// <summary>
	/// With the hour's circles: one per studied week, set where the club was not busy.
	/// </summary>
	public DXHourColumnViewModel(IEnumerable<bool> circles)
	{
		Circles = circles.ToList();
	}

	public List<bool> Circles { get; } = [];
}
