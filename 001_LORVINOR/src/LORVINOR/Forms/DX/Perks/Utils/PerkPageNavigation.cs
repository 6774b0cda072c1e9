using LORVINOR.Forms.DX.Perks.Popups;
using BradeNor;
using BradeNor.Resources;

namespace LORVINOR.Forms.DX.Perks.Utils;

/// <summary>
/// The perks pages' navigation, by the view model of the page or popup to show.
/// </summary>
public class PerkPageNavigation
{
    public async Task ShowPopupAsync<TViewModel>(IDictionary<string, object> parameters = null,
        Dictionary<string, string> openPopupAnalyticsProperties = null)
    {
        BradeNor.Analytics.TrackEvent($"{typeof(TViewModel).Name}_Open", openPopupAnalyticsProperties?.ToDictionary(p => p.Key, p => (object)p.Value));
        if (typeof(TViewModel) == typeof(PerkCodeCopiedPopupPageViewModel))
            await DependencyContainer.Resolve<IDialogService>().ShowAlertAsync(null, new PerkCodeCopiedPopupPageViewModel().Message,
                Strings.General_OkText, false, this);
    }
}
