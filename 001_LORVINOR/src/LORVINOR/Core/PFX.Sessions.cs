/*
 * Fetches a club's session texts from the CMS into a shared string table, and lists and books
 * classes through the shared API client. The texts count as loaded once the calendar title key is
 * in the table. Class lists throw on a failed response, while booking changes return the raw
 * response.
 */
using LORVINOR.Models.DTO.PFX.MobileService;
using PF.Models;

namespace LORVINOR.Core
{
    public partial class PFX
    {
        const string SessionCalendarTextsKey = "SessionCalendarTitle";

        public StringResource StringResource { get; } = new();

        public DateTimeProvider DateTimeProvider { get; } = new();

        public Task<bool> AreCmsNavBarSessionCalendarTextsSet() => Task.FromResult(StringResource.Contains(SessionCalendarTextsKey));

        public async Task FetchNavBarSessionCalendarTextsFromCms(string clubId)
        {
            // A null club id becomes an empty path segment. Texts are stored only when the
            // response has a value, so a failed call leaves the table as it was.
            var texts = await _api.GetAsync<Dictionary<string, string>>($"cms/clubs/{Uri.EscapeDataString(clubId ?? string.Empty)}/session-texts");
            if (texts.HasValue)
                StringResource.Set(texts.Response);
        }

        public Task<BffClassesResult> FetchClassesAtClub(string clubId) => GetClasses(new FetchSessionsAtClubRequest(clubId, false));

        public Task<BffClassesResult> FetchClassesImAttending(string clubId) => GetClasses(new FetchSessionsAtClubRequest(clubId, true));

        async Task<BffClassesResult> GetClasses(FetchSessionsAtClubRequest request)
        {
            var response = await _api.GetAsync<BffClassesResult>(request.Path);
            return response.HasValue ? response.Response : throw new HttpRequestException(response.ExtendedData);
        }

        /// <summary>
        /// Enrolling posts to the class's booking resource, and leaving deletes that same resource.
        /// </summary>
        public Task<PFXResponse<Session>> ChangeClassBooking(string classId, bool enroll) =>
            enroll ? _api.PostAsync<Session>($"classes/{Uri.EscapeDataString(classId)}/booking", null)
                : _api.DeleteAsync<Session>($"classes/{Uri.EscapeDataString(classId)}/booking");
    }
}
