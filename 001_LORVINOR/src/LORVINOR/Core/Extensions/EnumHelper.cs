using System.Reflection;
using BradeNor.Resources;

namespace LORVINOR.Core.Extensions
{
    /// <summary>
    /// Reads what an enum value's <see cref="EnumHelperAttribute"/> says about it.
    /// </summary>
    public static partial class EnumHelper
    {
        /// <summary>
        /// The value's text from the string resources its attribute names, else its display name,
        /// else its name.
        /// </summary>
        public static string GetDisplayText(this Enum value)
        {
            var attribute = value.GetType().GetField(value.ToString())?.GetCustomAttribute<EnumHelperAttribute>();
            return (attribute?.StringResourceId is { } id ? Strings.ResourceManager.GetString(id) : null)
                ?? attribute?.DisplayName ?? value.ToString();
        }
    }
}
