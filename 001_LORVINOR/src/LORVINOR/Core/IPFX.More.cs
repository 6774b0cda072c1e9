namespace LORVINOR.Core
{
    public partial interface IPFX
    {
        /// <summary>
        /// Tells the backend the language the member reads the app in.
        /// </summary>
        Task UpdateLanguage(string language, bool notify);

        /// <summary>
        /// Tells the wearables app of an option (the language) the member chose.
        /// </summary>
        Task RedirectWearablesAppWithOption(string option, string language, bool notify);
    }
}
