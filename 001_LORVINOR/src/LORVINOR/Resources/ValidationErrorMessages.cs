using BradeNor.Resources;

namespace LORVINOR.Resources
{
    /// <summary>
    /// What a form tells the member about a value it can't take, in the member's language.
    /// </summary>
    public static class ValidationErrorMessages
    {
        public static string EmailFormatValidationMessage => Strings.ResourceManager.GetString(nameof(EmailFormatValidationMessage));

        public static string BlankEmail => Strings.ResourceManager.GetString(nameof(BlankEmail));
    }
}
