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

    /// <summary>
    /// Opens the page of the view model with the parameters: a perk's details by its id.
    /// </summary>
    public async Task GoToAsync<TViewModel>(IDictionary<string, object> parameters)
    {
        if (typeof(TViewModel) == typeof(ViewModels.PerkDetailsViewModel) && parameters.TryGetValue("PerkId", out var perkId))
            await DependencyContainer.Resolve<IPerksService>().OpenPerkAsync((string)perkId);
    }

    /// <summary>
    /// Opens the page of the view model (a perk's details, by its perk) and takes the current page
    /// off the stack when it is to be replaced.
    /// </summary>
    public async Task ClearPageNavigationStackAndNavigateAsync<TViewModel>(IDictionary<string, object> parameters, NavigationOptions options)
    {
        var navigation = Shell.Current.Navigation;
        var current = navigation.NavigationStack.LastOrDefault();
        if (typeof(TViewModel) == typeof(ViewModels.PerkDetailsViewModel) && parameters.TryGetValue("Perk", out var perk)
            && await DependencyContainer.Resolve<IPerksService>().OpenPerkAsync(((LORVINOR.Models.Perks.Perk)perk).Id)
            && options.ReplaceCurrentPage && current is not null)
            navigation.RemovePage(current);
    }
}
