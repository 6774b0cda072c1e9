/*
 * Picks which journey card to show from the member's check-in history. UpdateCelebrationEvent
 * requests the history and, in the callback, first looks for an entry at the next milestone that
 * has not been shown yet, mapping it through the State enum's attributes to a celebration or
 * motivation card. Failing that, it shows a motivation card for the highest lower entry; a failed
 * response or null list gives a reactivation card when the total is zero, otherwise a prospect or
 * in-club default card.
 */
using LORVINOR.Forms.DX.MyJourney;
using LORVINOR.Core;
using LORVINOR.Core.Services;
using LORVINOR.Models;
using BradeNor;

namespace LORVINOR.Forms.DX.MyJourney;

public partial class DXMyJourneyCelebrationsViewModel : DXMyJourneyCelebrationsViewModelBase
{
    private readonly IUserManager _userManager;
    private readonly ILocalizationResourceManager _localizationResourceManager;

    /// <summary>
    /// Array.Find takes the first element above the total and [^1] the last, so this yields the
    /// next milestone only when the array is ascending.
    /// </summary>
    private readonly int[] _celebrationCheckIns;

    /// <summary>
    /// Passed as eventType to the history request at the end of the call.
    /// </summary>
    private const string CELEBRATION_EVENT_TYPE = "CHECKIN_EVENT";
    
    public override void UpdateCelebrationEvent()
    {
        RunSafeAsyncTask(async () =>
        {
            await _pfxService.CallRestServicesAsync(new PFXRequest<CheckInsHistory>(
                path: PFXPath.CelebrationsCheckInsHistory,
                body: null
            ),
            callback: (response) =>
            {
                // The Unix epoch is treated the same as a null FirstDisplayedAt when looking for
                // an entry not yet shown.
                var defaultDate = new DateTime(1970, 01, 01);
                
                if (response.Success && response.Response is { CheckIns: not null })
                {                    
                    TotalCheckInCount = response.Response.TotalCount;
                    ActivityCount = response.Response.NumberOfActivities;
                    
                    // With milestones 1, 5, 10 and 25, a total of 7 gives 10; a total of 30 finds
                    // nothing and Find returns 0.
                    var nextCheckIn = Array.Find(_celebrationCheckIns, x => x > response.Response.TotalCount);
                    
                    // Catches Find's default of 0 and falls back to the highest milestone, 25 in
                    // the example above.
                    if (nextCheckIn is < 0 or 0)
                    {
                        nextCheckIn = _celebrationCheckIns[^1];
                    }

                    // Only an entry for exactly nextCheckIn whose FirstDisplayedAt is null or the
                    // epoch counts.
                    var matchingCheckIn = response.Response.CheckIns
                        .FirstOrDefault(x => x.CheckIn == nextCheckIn &&
                                             (x.FirstDisplayedAt == null || x.FirstDisplayedAt == defaultDate));

                    if (matchingCheckIn != null)
                    {
                        var enumType = typeof(State);
                        
                        foreach (var stateValue in Enum.GetValues(enumType))
                        {
                            // States are walked in declaration order and the first one whose
                            // inclusive range holds nextCheckIn wins; since each Celebration state
                            // precedes its Motivation one, 5 gives Celebration5 while 7 gives
                            // Motivation5.
                            if (enumType.GetMember($"{stateValue}")[0].GetCustomAttributes(typeof(DXCheckInCountAttribute), false) is not DXCheckInCountAttribute[] { Length: 1 } attributes)
                            {
                                continue;
                            }

                            var state = attributes[0];

                            if (state.MinCount > nextCheckIn || state.MaxCount < nextCheckIn)
                            {
                                continue;
                            }
                            
                            CardType = state.CardType;

                            switch (state.CardType)
                            {
                                case DXCelebrationCardType.Celebration:
                                    string? titleResourceId;
                                    // With exactly one activity the "X " text is stripped from the
                                    // resource id, selecting a different title resource.
                                    if (response.Response.NumberOfActivities == 1)
                                    {
                                        titleResourceId = state.TitleResourceId.Replace("X ", "");
                                    }
                                    else
                                    {
                                        titleResourceId = state.TitleResourceId;
                                    }

                                    CardViewModel.TitleText = CardViewModel.GetLocalizedString(titleResourceId, nextCheckIn);
                                    CardViewModel.MessageText = CardViewModel.GetLocalizedString(state.MessageResourceId);
                                    break;
                                case DXCelebrationCardType.Motivation:
                                {
                                    // If EventDate does not parse, eventDate stays
                                    // default(DateTime) and is still passed on.
                                    DateTime.TryParse(matchingCheckIn.EventDate, out var eventDate);
                                    
                                    UpdateMotivationCard(matchingCheckIn.CheckIn, response.Response.NumberOfActivities, eventDate);
                                    
                                    break;
                                }
                                // Any other card type returns early, leaving CardType set but the
                                // card texts untouched.
                                default:
                                    return;
                            }
                            break;
                        }
                        // Returns even if no state matched, so a found undisplayed entry never
                        // falls through to the search below.
                        return;
                    }

                    // Milestones below the next one, or up to the last one once it has been
                    // reached, highest first. Only the first one is used, because of the outer break.
                    var matchingDisplayedCheckIns = response.Response.CheckIns
                        .Where(x => (x.CheckIn < nextCheckIn || (x.CheckIn == nextCheckIn && nextCheckIn <= response.Response.TotalCount)) && x.CheckIn > 0).
                        OrderByDescending(x => x.CheckIn)
                        .ToArray();

                    // Only the first, highest entry is examined because of the break at the end;
                    // lower entries are not tried even when it yields no card.
                    foreach (var matchingDisplayedCheckIn in matchingDisplayedCheckIns)
                    {
                        var enumType = typeof(State);
                        
                        var displayedCheckIn = matchingDisplayedCheckIn.CheckIn;

                        foreach (var stateValue in Enum.GetValues(enumType))
                        {
                            if (enumType.GetMember($"{stateValue}")[0].GetCustomAttributes(typeof(DXCheckInCountAttribute), false) is not DXCheckInCountAttribute[] { Length: 1 } attributes)
                            {
                                continue;
                            }
                            
                            var state = attributes[0];
                            
                            if (state.MinCount > displayedCheckIn || state.MaxCount < displayedCheckIn)
                            {
                                continue;
                            }
                            
                            // Celebration states are skipped here, so a displayed count of 5 maps
                            // to Motivation5 rather than Celebration5.
                            if(state.CardType != DXCelebrationCardType.Motivation)
                                continue;
                            
                            var firstDisplayedAt = matchingDisplayedCheckIn.FirstDisplayedAt ?? DateTime.Now;

                            DateTime.TryParse(matchingDisplayedCheckIn.EventDate, out var eventDate);
                            
                            // The date handed on is the parsed EventDate when it parses, else
                            // FirstDisplayedAt, else the current time.
                            firstDisplayedAt = eventDate == default ? firstDisplayedAt : eventDate;
                            
                            CardType = state.CardType;

                            UpdateMotivationCard(displayedCheckIn, response.Response.NumberOfActivities, firstDisplayedAt);

                            break;
                        }
                        
                        break;
                    }
                    
                    // Returns even when no entry or state matched, leaving the card as it was.
                    return;
                } 
                else if (response.Response?.TotalCount == 0)
                {
                    var resourceId = "DefaultReactivationCardMessage";
                    
                    // The title keeps the resource key as is, while the message goes through
                    // GetLocalizedString.
                    CardViewModel.TitleText = "DonePost24HrsTitle";
                    
                    CardViewModel.MessageText = CardViewModel.GetLocalizedString(resourceId);
                    
                    CardType = DXCelebrationCardType.Reactivation;
                    return;
                }

                // EmptyProspect is 0 and EmptyInClub 1, so ActivityCount 0 gives EmptyProspect and
                // any other value EmptyInClub; ActivityCount is only assigned in the success
                // branch, so here it holds what an earlier call left, or its default of zero.
                var emptyState = (State)((int)State.EmptyProspect + (ActivityCount == 0 ? 0 : (int)State.EmptyInClub));

                // Casting GetCustomAttributes(true)[0] relies on DXCheckInCount being the first
                // attribute on these fields; the title is the raw resource id.
                CardViewModel.TitleText = ((DXCheckInCountAttribute)typeof(State).GetMember(emptyState.ToString())[0].GetCustomAttributes(true)[0]).TitleResourceId;
                
                CardViewModel.MessageText = CardViewModel.GetLocalizedString(((DXCheckInCountAttribute)typeof(State)
                            .GetMember(emptyState.ToString())[0]
                            .GetCustomAttributes(true)[0])
                            .MessageResourceId);
                 
                // Matches the card types in the two empty states' attributes.
                CardType = (emptyState == State.EmptyInClub) ? DXCelebrationCardType.DefaultInClub : DXCelebrationCardType.Motivation;
            }, eventType: CELEBRATION_EVENT_TYPE);
        });
    }
}
