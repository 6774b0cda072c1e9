using LORVINOR.Core;
using LORVINOR.Forms;

namespace BradeNor.DX.Common.Util
{
    /// <summary>
    /// A value that differs by the member's country, with the value for every other country.
    /// </summary>
    public class CountrySpecific<T>(T otherCountries, Dictionary<string, T> byCountry)
    {
        public T Value(IFeatureAvailability featureAvailability) =>
            byCountry.TryGetValue(featureAvailability.CountryCode ?? string.Empty, out var value) ? value : otherCountries;
    }

    public static class FormatUtil
    {
        /// <summary>
        /// A tracked click on a club: what was clicked, where, and for which club.
        /// </summary>
        public static string GetFormattedClubDetails(string clickText, string trackingName, string clubId) => $"{clickText}|{trackingName}|{clubId}";
    }

    public static class PhoneCallHelper
    {
        /// <summary>
        /// Calls the club; calling counts as choosing it.
        /// </summary>
        public static void MakeClubCallFromButton<T>(string phone, IDeviceService deviceService, Action<T> onSelected, T club)
        {
            if (string.IsNullOrEmpty(phone))
                return;
            deviceService.PhoneDialer.Open(phone);
            onSelected?.Invoke(club);
        }
    }

    public static class GAAnalyticsConstants
    {
        public const string FPOM_ClubSelection_PopulatedList_ClubSelect_Clicked_TLText = "club select";
        public const string GTM_CLUB_SELECTION_EVENT = "club_selection";
    }

    public static class ViewModelTrackingExtensions
    {
        /// <summary>
        /// Records a tapped button of a view model's page.
        /// </summary>
        public static void TrackGAButtonClickEvent(this ViewModelBase viewModel, string eventName, string clickText, string module) =>
            AnalyticsService.LogEvent(AnalyticsEvent.Tap, new Dictionary<string, string>
            {
                ["event"] = eventName, ["click_text"] = clickText, ["module"] = module, ["page_name"] = viewModel.GetType().Name
            });
    }
}
