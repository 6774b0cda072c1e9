namespace LORVINOR.Core
{
    public static class PFConstants
    {
        public static class Strings
        {
            public const string YesButton = "Yes";
            public const string NoThanksButton = "No thanks";
            public const string EpisodeId = "0";
        }
    }
}
