using BradeNor.Resources;

namespace LORVINOR.Tools
{
    /// <summary>
    /// The messages of the account forms.
    /// </summary>
    public static class MF
    {
        public static string PasswordValidateText1 => Strings.DXCreatePasswordValidation_MinimumLength;

        public static string PasswordValidateText2 => Strings.PasswordMustContain;
    }

    /// <summary>
    /// The colours the account forms use.
    /// </summary>
    public static class Configs
    {
        public static readonly Color ColorHighlight = Colors.DodgerBlue;
    }
}
