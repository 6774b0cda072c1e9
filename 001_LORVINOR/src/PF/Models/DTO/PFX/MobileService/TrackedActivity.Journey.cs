using BradeNor;

namespace PF.Models.DTO.PFX.MobileService
{
    /// <summary>
    /// An activity as the member logs it: its name, when it started, how long it lasted and what it
    /// burned. The day and time are those of <see cref="CompletedAt"/>, the duration its minutes.
    /// </summary>
    public partial class TrackedActivity
    {
        public ValidatableObject<string> ValidatableDuration;
        public ValidatableObject<string> ValidatableCalories;

        public EntrySource Source { get; set; }
        public string SportId { get; set; }
        public string CategoryId { get; set; }
        public string Notes { get; set; }
        public double? CaloriesPerMinute { get; set; }

        public string Description { get => WorkoutName; set => WorkoutName = value; }
        public DateTime Date { get => CompletedAt.Date; set => CompletedAt = value.Date + CompletedAt.TimeOfDay; }
        public TimeSpan Time { get => CompletedAt.TimeOfDay; set => CompletedAt = CompletedAt.Date + value; }
        public double Duration { get => Minutes; set => Minutes = (int)Math.Round(value); }

        /// <summary>
        /// The duration as entered, once read; null until then.
        /// </summary>
        public TimeSpan? DurationAsTimeAmount { get; set; }
        public int SecondsDuration { get; set; }
        public bool IsDurationInValidTimeFormat => DurationAsTimeAmount is { TotalMinutes: > 0 };

        /// <summary>
        /// The duration as the entry shows it: in minutes, or in hours.
        /// </summary>
        public string DurationAsTimeAmountForGivenContext(bool inMinutes) =>
            (inMinutes ? Duration : Duration / 60).ToString("0.##", System.Globalization.CultureInfo.InvariantCulture);
    }
}
