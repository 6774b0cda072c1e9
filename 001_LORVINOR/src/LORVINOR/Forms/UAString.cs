using BradeNor.Resources;

namespace LORVINOR.Forms
{
    /// <summary>
    /// The texts of the day pass pages.
    /// </summary>
    public static class UAString
    {
        public static string DayPass_Common_HideContentButton => Strings.ResourceManager.GetString(nameof(DayPass_Common_HideContentButton));

        public static string DayPass_Common_ShowContentButton => Strings.ResourceManager.GetString(nameof(DayPass_Common_ShowContentButton));
    }
}
