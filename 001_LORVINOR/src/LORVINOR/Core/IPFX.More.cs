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

        /// <summary>
        /// The FAQ's categories, each with its sections' pages.
        /// </summary>
        Task<ServiceResult<List<FaqCategory>>> GetAsyncFAQ();
    }

    /// <summary>
    /// A backend answer that says whether it succeeded, with the answer when it did.
    /// </summary>
    public record ServiceResult<T>(PFXResponse<T> SuccessResult)
    {
        public bool Success => SuccessResult.HasValue;
    }

    public class FaqCategory
    {
        public string Title { get; set; }

        public string Icon { get; set; }

        public List<FaqSection> Sections { get; set; } = [];
    }

    public class FaqSection
    {
        public string SectionHeader { get; set; }

        public string Url { get; set; }
    }
}
