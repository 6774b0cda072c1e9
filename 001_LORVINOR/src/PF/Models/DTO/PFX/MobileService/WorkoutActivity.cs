namespace PF.Models.DTO.PFX.MobileService
{
    /// <summary>
    /// A question of the survey after a workout: its key and its text.
    /// </summary>
    public record PfxActivitiesSurveyQuestion(string Key, string Text);

    /// <summary>
    /// A workout the member completed, as the backend recorded it in their activity.
    /// </summary>
    public partial class TrackedActivity
    {
        public string Id { get; set; }
        public string WorkoutId { get; set; }
        public string WorkoutName { get; set; }
        public DateTime CompletedAt { get; set; }
        public int Minutes { get; set; }
        public int Calories { get; set; }
    }
}
