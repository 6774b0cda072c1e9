#nullable enable


namespace BradeNor.Features.BillingInfo.Models
{
    /// <summary>
    /// Limits for re-showing one alert: a display count, a gap in days between displays, and a
    /// total lifetime in days.
    /// </summary>
    public partial class AlertDisplaySettings
    {
		string _name;
		public string Name
		{
			set => _name = value;
		}

		/// <summary>
		/// Maximum number of displays
		/// </summary>
		int _displayLimit;
		public int DisplayLimit
		{
			get => _displayLimit;
			set => _displayLimit = value;
		}

		/// <summary>
		/// Wait this long after a display before showing again.
		/// </summary>
		int _daysBetweenDisplays;
		public int DaysBetweenDisplays
		{
			get => _daysBetweenDisplays;
			set => _daysBetweenDisplays = value;
		}

		/// <summary>
		/// Stop displaying this alert after this many days.
		/// </summary>
		int _maxLifetimeDays;
		public int MaxLifetimeDays
		{
			get => _maxLifetimeDays;
			set => _maxLifetimeDays = value;
		}
	}
}
