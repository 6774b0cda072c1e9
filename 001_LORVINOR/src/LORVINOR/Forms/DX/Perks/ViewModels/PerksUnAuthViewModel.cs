/*
 * Backs the perks screen for a user without a membership. Its one command records a membership
 * call-to-action analytics event from fixed analytics keys and values. It then starts the
 * onboarding router's join flow, with the perk tab as the source.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using BradeNor;

namespace LORVINOR.Forms.DX.Perks.ViewModels;

public partial class PerksUnAuthViewModel : ViewModelBase
{
    public ICommand JoinTodayCommand => new AsyncRelayCommand(async () =>
    {
        PerkAnalyticsHelper.TrackMembershipCTA(
              AnalyticsEventProperties.CTA,
              AnalyticsEventProperties.MembershipCTAContext,
              AnalyticsCacheKeys.PerkClickCTASource,
              AnalyticsCacheKeys.PerkClickPerkID,
              AnalyticsCacheKeys.IntroCardPerkClickPerkName,
              AnalyticsEventValues.Perks,
              AnalyticsEventValues.PerkJoinToday);

        await _onboardRouter.Join(AnalyticsSource.PerkTab);
    });
    private readonly IOnboardRouter _onboardRouter;
}
