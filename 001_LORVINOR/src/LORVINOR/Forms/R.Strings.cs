using BradeNor.Resources;

namespace LORVINOR.Forms
{
    public static partial class R
    {
        /// <summary>
        /// The app's texts by their resource names.
        /// </summary>
        public static class String
        {
            public static class Text
            {
                public static string common_yes => Strings.Yes;

                public static string common_no => Strings.No;
            }
        }
    }
}
