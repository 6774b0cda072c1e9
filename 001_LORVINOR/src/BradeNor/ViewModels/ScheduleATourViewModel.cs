using LORVINOR.Core;
using LORVINOR.Forms;
using Microsoft.Extensions.DependencyInjection;

namespace BradeNor.ViewModels;

/// <summary>
/// Scheduling a tour of a club: on the tour page that the app's content pages name (ClubTourUrl), while the app's
/// configuration leaves the tour on (ScheduleTour).
/// </summary>
public class ScheduleATourViewModel
{
    /// <summary>
    /// What the app tells the member when it can't schedule a tour.
    /// </summary>
    public class TourConfig
    {
        public string ErrorTitle { get; } = "Club tours";

        public string ErrorMessage { get; } = "Tours can't be scheduled right now. Please try again later.";
    }

    public TourConfig ScheduleConfig { get; } = new();

    /// <summary>
    /// Opens the tour page for the link that asked (as its deeplink parameter); null when the app has no tour page.
    /// </summary>
    public Action<string> GetScheduleClubTourAction() =>
        MauiProgram.Services.GetRequiredService<LORVINOR.Core.Interfaces.ICacheService>().Pages.TryGetValue(Resources.Links.ClubTourUrlKey, out var tourUrl) && tourUrl is not null
            ? link => _ = Launcher.Default.OpenAsync(new Uri($"{tourUrl}{BaseLinkHandler.DEEPLINK_PARAM}{Uri.EscapeDataString(link)}"))
            : null;

    public bool GetScheduleTourButtonEnabled() => !MauiProgram.Services.GetRequiredService<IFeatureAvailability>().IsFeatureFreezed("ScheduleTour");
}
