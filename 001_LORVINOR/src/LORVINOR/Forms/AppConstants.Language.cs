namespace LORVINOR.Forms
{
    public static partial class AppConstants
    {
        /// <summary>
        /// The language web APIs answer in when the app asks for none.
        /// </summary>
        public const string DefaultLanguage = "en";
    }
}
