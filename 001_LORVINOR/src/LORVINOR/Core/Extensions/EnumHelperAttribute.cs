namespace LORVINOR.Core.Extensions
{
    /// <summary>
    /// What an enum member stands for outside the code: the value sent or stored, the name shown, and
    /// the id of its text in the string resources.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumHelperAttribute : Attribute
    {
        public string Value { get; set; }

        public string DisplayName { get; set; }

        /// <summary>
        /// The short code sent or stored for the value.
        /// </summary>
        public string Code { get; set; }

        public string StringResourceId { get; set; }

        /// <summary>
        /// The image shown with the value.
        /// </summary>
        public string ImageName { get; set; }
    }
}
