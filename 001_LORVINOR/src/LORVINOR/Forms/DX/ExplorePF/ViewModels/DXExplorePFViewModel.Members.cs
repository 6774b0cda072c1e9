/*
 * Constructs the explore view model. It keeps the localization and onboarding services, wires item
 * appearance to a command and fills _items once. The order set here is the order of the items.
 */
using Microsoft.Extensions.DependencyInjection;
using PanCardView.EventArgs;
using LORVINOR.Core;
using LORVINOR.Forms.DX.ExplorePF.ViewModels.Ancillary;

namespace LORVINOR.Forms.DX.ExplorePF.ViewModels;

public partial class DXExplorePFViewModel
{
    /// <summary>
    /// The carousel: the logo, what the app offers, then the offer to join.
    /// </summary>
    public DXExplorePFViewModel(ILocalizationResourceManager localizationResourceManager, IOnboardRouter onboardRouter)
    {
        _localizationResourceManager = localizationResourceManager;
        _onboardRouter = onboardRouter;
        // ItemAppearedCommand takes the carousel library's ItemAppearedEventArgs and hands them to
        // OnItemAppearedHandler.
        ItemAppearedCommand = new Command<ItemAppearedEventArgs>(OnItemAppearedHandler);

        // The logo item is added first, so it is the one OnAppeared notifies; an empty list would
        // make OnAppeared do nothing.
        _items.Add(new DXExplorePFItemWithLogoViewModel(null, null, Animation.PopUpOvalSpaghetti, true, null));
        // Both description items take their text from the localization manager at construction, so
        // later language changes do not reach them through this code.
        _items.Add(new DXExplorePFItemWithDescriptionViewModel(null, null, _localizationResourceManager.GetString("ExplorePFPerksText")));
        _items.Add(new DXExplorePFItemWithDescriptionViewModel(null, null, _localizationResourceManager.GetString("ExplorePFBlackCardGuestPassText")));
        // The auth service is optional here: GetService returns null when it is not registered.
        // Feature availability is required, and GetRequiredService throws if it is missing.
        _items.Add(new DXExplorePFJoinTodayItemViewModel(null, null, MauiProgram.Services.GetService<IAuthService>(),
            MauiProgram.Services.GetRequiredService<IFeatureAvailability>(), _onboardRouter));
    }

    /// <summary>
    /// The page appeared: so does its first item.
    /// </summary>
    public void OnAppeared() => _items.FirstOrDefault()?.OnAppeared();
}
