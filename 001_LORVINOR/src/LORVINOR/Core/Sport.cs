namespace LORVINOR.Core
{
    /// <summary>
    /// A sport an activity can be logged as: what it burns a minute and the intensities it is done at.
    /// </summary>
    public class Sport
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string CategoryId { get; set; }
        public double CaloriesPerMinute { get; set; }
        public List<string> Intensities { get; set; } = new();
    }
}
