namespace LORVINOR.Core.Extensions
{
    public static partial class EnumHelper
    {
        /// <summary>
        /// Puts each value's text (<see cref="GetDisplayText"/>) into items, under the value.
        /// </summary>
        public static void ApplyLocalizationForItems<T>(IDictionary<T, string> items, IEnumerable<T> values) where T : Enum
        {
            foreach (var value in values)
                items[value] = value.GetDisplayText();
        }
    }
}
