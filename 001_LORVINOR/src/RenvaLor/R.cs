using BradeNor.Resources;

namespace RenvaLor
{
    /// <summary>
    /// The app's texts by their resource names.
    /// </summary>
    public static class R
    {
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
