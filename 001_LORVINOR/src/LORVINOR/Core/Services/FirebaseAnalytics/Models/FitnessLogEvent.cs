namespace LORVINOR.Core.Services.FirebaseAnalytics.Models
{
    /// <summary>
    /// What a fitness profile event is about.
    /// </summary>
    public class FitnessLogEvent
    {
        public string Content { get; set; }
    }
}
