using BradeNor.Resources;

namespace LORVINOR.Core
{
    public static partial class AppStrings
    {
        public static string ApplyCommandText => Strings.ResourceManager.GetString(nameof(ApplyCommandText));

        /// <summary>
        /// "Show {0} results": the apply button of the workouts filter.
        /// </summary>
        public static string RefineSearchText => Strings.ResourceManager.GetString(nameof(RefineSearchText));
    }
}
