namespace LORVINOR.Models
{
    /// <summary>
    /// Named values logged with an error.
    /// </summary>
    public class Parameters : Dictionary<string, object>
    {
        public static Parameters New => new();

        public new Parameters Add(string name, object value)
        {
            this[name] = value;
            return this;
        }
    }
}
