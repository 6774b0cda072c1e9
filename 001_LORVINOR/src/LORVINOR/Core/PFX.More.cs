/*
 * Adds language, FAQ and wearables calls to PFX. The language is posted with a notify flag, the
 * FAQ list is wrapped in ServiceResult, and the wearables redirect only logs and completes at
 * once.
 */
using Serilog;

namespace LORVINOR.Core
{
    public partial class PFX
    {
        public async Task UpdateLanguage(string language, bool notify) =>
            await _api.PostAsync<object>("members/me/language", new { language, notify });

        public async Task<ServiceResult<List<FaqCategory>>> GetAsyncFAQ() => new(await _api.GetAsync<List<FaqCategory>>("faq"));

        /// <summary>
        /// This build has no wearables app to tell.
        /// </summary>
        public Task RedirectWearablesAppWithOption(string option, string language, bool notify)
        {
            Log.Information("No wearables app for {Option} {Language}", option, language);
            return Task.CompletedTask;
        }
    }
}
