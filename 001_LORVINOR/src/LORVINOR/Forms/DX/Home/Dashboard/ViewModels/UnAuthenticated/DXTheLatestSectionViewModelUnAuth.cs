/*
 * Builds the unauthenticated dashboard's call-to-action tiles and routes taps on them.
 * UpdateRecommendedItems records one impression per item that has page-trigger data, then replaces
 * Tiles with view models for those same items. The success and failure callbacks send telemetry on
 * the main thread. Init registers a navigation command for CTA deep links. Links marked as needing
 * login go through the DX login screen or the regular sign-in flow before they open. Other links
 * go to the virtual-tour details when that feature is on, or else open directly.
 */
using System.Collections.Generic;
using Microsoft.Maui.ApplicationModel;
using LORVINOR.Core;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels.UnAuthenticated;

public partial class DXTheLatestSectionViewModelUnAuth : DXTheLatestSectionViewModelBase
{
    private Action<object> _loginSignInButtonTappedHandler;

    public void UpdateRecommendedItems(List<MobileCtaResponseUnAuth> items, int positionOnScreen)
    {
        // Filled by updateTiles and assigned to Tiles in one step, so bindings see a single
        // complete list.
        var viewModels = new List<DXCallToActionTemplateViewModel>();
        void updateTiles()
        {
            foreach (var item in items)
            {
                // Items without page-trigger data get no tile, which is the same filter the
                // impression loop applies.
                var iat = GetIamAPageTriggerData(item);
                if (iat != null)
                {
                    var viewModel = new DXCallToActionTemplateViewModel(item, iat!, OnThumboUpDownChanged);
                    viewModels.Add(viewModel);
                }
            }
            Tiles = viewModels;
        }

        foreach (var item in items)
        {
            var pageTriggerData = GetIamAPageTriggerData(item);
            if (pageTriggerData == null)
                continue;
            string ctaId = item.Id;
            // IndexOf returns the first equal entry, so equal duplicates would all report the
            // first one's position.
            int positionInCarousel = items.IndexOf(item);

            // Captures this iteration's ctaId, positions and trigger data. On the main thread it
            // records the reference action only for a non-empty id, sends the impression event,
            // bumps the trigger's impression count and then tracks the built page trigger.
            void onSuccess(string url)
            {
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    if (!string.IsNullOrEmpty(ctaId))
                    {
                        _userManager.TrackRereferandAction(ctaId, PFConstant.Reference.CallToAction);
                    }
                    _telemetryService.TrackEvent(DXUserEngagementEventDictionary.CTATileImpressionEvent(positionOnScreen, pageTriggerData.PageTrigger.Id, pageTriggerData.PageTrigger.UserEngagementValue, item.StrategyName));
                    pageTriggerData.PageTrigger.IncreasImpression();

                    var response = new PageTriggerBuilder(pageTriggerData).SetPositionInCarousel(positionInCarousel).SetPositionOnScreen(positionOnScreen).SetSource(PFConstant.IAMSource.PFAppCTACardImpression)
                    .SetTaxonomy(item.Taxonomy?.ToCtaTaxonomy()).Build();
                    _userManager.TrackImpressionWithPageTrigger(response);
                });
            }

            // Logs under a service key made from the dashboard-latest prefix plus the impression
            // API name, then sends a failed-impression event carrying the error text.
            void Error(string str)
            {
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    _telemetryService.LoggError(PFConstant.Service.IamDashLatest + PFConstant.IAMApiName.Impression,
                        PFConstant.IAMApiName.Impression, str, pageTriggerData.PageTrigger.IAMUCID
                        );
                    _telemetryService.TrackEvent(DXUserEngagementEventDictionary.CTATileImpressionFailedEvent(positionOnScreen, str, pageTriggerData.PageTrigger.Id, pageTriggerData.PageTrigger.UserEngagementValue, item.StrategyName));

                });
            }

            _userManager.RecordImpressionV2(item.RecordImpressionModel, onSuccess, Error: Error);
        }

        // Tiles are built after the loop has issued every impression request, and they don't
        // depend on any request's outcome.
        updateTiles();
    }

    protected override void Init()
    {
        // Tracks the click and opens the URL on the main thread; it runs once login has completed.
        void action(string url)
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                _telemetryService.TrackEvent(DXUserEngagementEventDictionary.CTATileClickEvent(pageTriggerData.PageTrigger.Id, pageTriggerData.PageTrigger.UserEngagementValue));
                _deepLinkService.OpenFromString(url, true);
            });
        }

        // Runs the sign-in flow and opens the link only from its success callback.
        void goToSignInAndNavigate(string url)
        {
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                await GoToLogin(OnSuccess: () => action(url));
            });
        }

        // With the unauthenticated virtual tour present and enabled, the CTA is shown inside the
        // tour. Otherwise the reference and a positive click with both positions are tracked, but
        // only when there is a CTA id, and then the link opens.
        void NavigateToDeepLink(string url, string ctaId, int positionInCarousel, int positionOnScreen)
        {
            if (virtualTourViewModel is DXVirtualTourViewModelUnauth unAuthVirtualTourViewModel && _appConfiguration.VirtualTourEnabled)
            {
                unAuthVirtualTourViewModel.ShowCtaDetails(url, ctaId);
            }
            else
            {
                MainThread.BeginInvokeOnMainThread(() =>
            {
                if (!string.IsNullOrEmpty(ctaId))
                {
                    _userManager.TrackRereferandAction(ctaId, PFConstant.Reference.CallToAction);
                    _userManager.TrackActionWithPageTrigger((int)PFConstant.Sentiments.Positive, PFConstant.IAMActionOutcome.Clicked, PFConstant.IAMSource.PFAppHomeCTACardClick
                    , pageTriggerData, positionInCarousel, positionOnScreen);
                }

                _deepLinkService.OpenFromString(url);
            });
            }
        }

        _navigationService.RegisterCommand(PFNavigation.URL.OPEN_DEEPLINK_WITH_CTA_ID, (values) =>
        {
            AppEvents.SendEvent(Events.EngageMissionDeepLinkOpenFromTile);

            // Expected values are the URL, CTA id, tile footer type, carousel position and screen
            // position, in that order. Missing trailing entries give null or 0. Entries 3 and 4
            // must be boxed ints when present, or the cast throws.
            if (values is not null && values.Length > 0 && values[0] is string deepLinkUrl && !string.IsNullOrEmpty(deepLinkUrl))
            {
                string? ctaId = values.Length > 1 ? values[1] as string : null;
                int? tileFooterType = values.Length > 2 ? values[2] as int? : null;
                int positionInCarousel = values.Length > 3 ? (int)values[3] : 0;
                int positionOnScreen = values.Length > 4 ? (int)values[4] : 0;


                bool needsLogin = deepLinkUrl.Contains(PFConstant.URLKeys.needLogin);
                _telemetryService.TrackEvent(DXUserEngagementEventDictionary.CTATileClickEvent(pageTriggerData.PageTrigger.Id, pageTriggerData.PageTrigger.UserEngagementValue));

                // The login path needs both a CTA id and the need-login marker; a marked link
                // without an id goes to NavigateToDeepLink.
                if (ctaId is not null && needsLogin)
                {
                    _telemetryService.TrackEvent(DXLogInEventDictionary.LoginStartedUnAuthenticated(DXUserEngagementEventDictionary.CTATileClick, pageTriggerData.PageTrigger.Id, pageTriggerData.PageTrigger.UserEngagementValue));

                    // The DX login screen is used only when DX is initialized, its UI mode is
                    // enabled and the tile is the welcome card; every other case uses
                    // goToSignInAndNavigate.
                    var openDXLogin = _appInitializer.IsDXInitialized && _appConfiguration.DXLoginEnabledUI == PFConstant.DXLoginUIMode.EnabledUI && ctaId == PFConstant.DXCTATieIDs.DX_UNAUTH_CUSTOMER_HOMEPAGE_WELCOME_CARD;

                    if (openDXLogin)
                    {
                        // The handler removes itself on the first tap so the deep link opens once
                        // per subscription; a new tile tap replaces the handler of an earlier one.
                        LoginEventHandler.OnLoginSignInButtonTapped -= _loginSignInButtonTappedHandler;
                        _loginSignInButtonTappedHandler = OnLoginSignInButtonTapped;
                        LoginEventHandler.OnLoginSignInButtonTapped += _loginSignInButtonTappedHandler;
                        void OnLoginSignInButtonTapped(object? ob)
                        {
                            LoginEventHandler.OnLoginSignInButtonTapped -= OnLoginSignInButtonTapped;
                            action(deepLinkUrl);
                        }
                        // The handler is subscribed before the login screen opens, so a sign-in
                        // tap on that screen reaches it.
                        _deepLinkService.OpenDXLogin();
                    }
                    else
                    {
                        goToSignInAndNavigate(deepLinkUrl);
                    }

                }
                else
                {
                    NavigateToDeepLink(deepLinkUrl, ctaId, positionInCarousel, positionOnScreen);
                }
            }
            else
            {
                // Without a usable URL string in the first value, the fallback still calls
                // OpenFromString, passing the first value's string or an empty string.
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    _deepLinkService.OpenFromString(values?.FirstOrDefault() as string ?? "", true);
                });
            }
        });

    }
}
