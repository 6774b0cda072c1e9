/*
 * Holds the card state shared by the celebrations view models shown here and the State table that
 * drives it. Each State member carries a DXCheckInCount attribute with resource ids, an inclusive
 * check-in range and a card type, which derived classes and UpdateMotivationCard read by
 * reflection in declaration order. UpdateCelebrationEvent is a hook that derived classes override
 * to fill CardViewModel and CardType.
 */
using System;
using LORVINOR.Core;
using LORVINOR.Core.Services;
using LORVINOR.Models;
using BradeNor.Extensions;
using Serilog;

namespace LORVINOR.Forms.DX.MyJourney;

public abstract partial class DXMyJourneyCelebrationsViewModelBase : ViewModelBase
{
    /// <summary>
    /// Must be assigned before any card update runs, since those methods write its TitleText and
    /// MessageText directly.
    /// </summary>
    public JourneyCelebrationCardViewModel CardViewModel { set; get; }

    private DXCelebrationCardType _cardType;

    public DXCelebrationCardType CardType
    {
        set => SetProperty(ref _cardType, value);
        get => _cardType;
    }
    
    private int _totalCheckInCount;

    public int TotalCheckInCount
    {
        set => SetProperty(ref _totalCheckInCount, value);
        get => _totalCheckInCount;
    }
    
    /// <summary>
    /// Read by the derived view model's empty-state fallback to choose between the prospect and
    /// in-club card.
    /// </summary>
    private int _activityCount;

    public int ActivityCount
    {
        set => SetProperty(ref _activityCount, value);
        get => _activityCount;
    }

    private System.Threading.Timer? _confettiAnimationTimer;

    protected string? TitleResourceId { private set; get; }

    public System.Windows.Input.ICommand ViewMyActivitiesCommand  { get; }

    public virtual void UpdateCelebrationEvent()
    {
        // This method should be overridden in derived classes.
        
        // Update the Card and the titles
    }

    /// <summary>
    /// Takes the first Motivation state, in declaration order, whose inclusive range holds
    /// checkinCount; 30 lands in Motivation25 (25 to 49), and 0 matches EmptyProspect, which is
    /// also a Motivation state. If nothing matches, the card is left unchanged.
    /// </summary>
    protected void UpdateMotivationCard(int checkinCount, int activityCount, DateTime firstDisplayedAt)
    {
        var enumType = typeof(State);

        foreach (var stateValue in Enum.GetValues(enumType))
        {
            if (enumType.GetMember($"{stateValue}")[0].GetCustomAttributes(typeof(DXCheckInCountAttribute), false) is not DXCheckInCountAttribute[] { Length: 1 } attributes)
            {
                continue;
            }

            var state = attributes[0];

            if(state.CardType != DXCelebrationCardType.Motivation) continue;
            
            if (state.MinCount <= checkinCount && state.MaxCount >= checkinCount)
            {
                // TitleText starts as the raw id; only the shared MotivationCardTitle id is
                // localized and passed to string.Format with activityCount. MessageText keeps the
                // raw message id.
                CardViewModel.TitleText = state.TitleResourceId;
                
                if(state.TitleResourceId == "MotivationCardTitle")
                {
                    CardViewModel.TitleText = string.Format(CardViewModel.TitleText.GetLocalizedString(), activityCount);
                }
                
                CardViewModel.MessageText = state.MessageResourceId;
                break;
            }
        }
    }

    /// <summary>
    /// Each milestone has a single-count Celebration state followed by a Motivation state running
    /// up to just below the next milestone, the last reaching int.MaxValue. Order matters because
    /// lookups take the first match, so Celebration wins where both ranges hold the same count.
    /// EmptyProspect and EmptyInClub must stay first with implicit values 0 and 1, since the
    /// empty-state card is found by adding to EmptyProspect's integer value.
    /// </summary>
    protected enum State
    {
        [DXCheckInCount(TitleResourceId = "MotivationCardTitle", MessageResourceId = "DefaultMotivationCardNonClubMessage", CardType = DXCelebrationCardType.Motivation, MinCount = 0, MaxCount = 0)]
        EmptyProspect,
        [DXCheckInCount(TitleResourceId = "DefaultMotivationCardInClubTitle", MessageResourceId = "DefaultMotivationCardInClubMessage", CardType = DXCelebrationCardType.DefaultInClub, MinCount = 0, MaxCount = 0)]
        EmptyInClub,
        [DXCheckInCount(TitleResourceId = "CelebrationCard1Title",   MessageResourceId = "CelebrationCard1Message",  CardType = DXCelebrationCardType.Celebration, MinCount = 1, MaxCount = 1)]
        Celebration1,
        [DXCheckInCount(TitleResourceId = "MotivationCardTitle",    MessageResourceId = "MotivationCard1Message",   CardType = DXCelebrationCardType.Motivation, MinCount = 1, MaxCount = 4)]
        Motivation1,
        [DXCheckInCount(TitleResourceId = "CelebrationCard5Title",   MessageResourceId = "CelebrationCard5Message",  CardType = DXCelebrationCardType.Celebration, MinCount = 5, MaxCount = 5)]
        Celebration5,
        [DXCheckInCount(TitleResourceId = "MotivationCardTitle",    MessageResourceId = "MotivationCard5Message",   CardType = DXCelebrationCardType.Motivation, MinCount = 5, MaxCount = 9)]
        Motivation5,
        [DXCheckInCount(TitleResourceId = "CelebrationCard10Title",  MessageResourceId = "CelebrationCard10Message",  CardType = DXCelebrationCardType.Celebration, MinCount = 10, MaxCount = 10)]
        Celebration10,
        [DXCheckInCount(TitleResourceId = "MotivationCardTitle",    MessageResourceId = "MotivationCard10Message",  CardType = DXCelebrationCardType.Motivation, MinCount = 10, MaxCount = 24)]
        Motivation10,
        [DXCheckInCount(TitleResourceId = "CelebrationCard25Title",  MessageResourceId = "CelebrationCard25Message",  CardType = DXCelebrationCardType.Celebration, MinCount = 25, MaxCount = 25)]
        Celebration25,
        [DXCheckInCount(TitleResourceId = "MotivationCardTitle",    MessageResourceId = "MotivationCard25Message",  CardType = DXCelebrationCardType.Motivation, MinCount = 25, MaxCount = 49)]
        Motivation25,
        [DXCheckInCount(TitleResourceId = "CelebrationCard50Title",  MessageResourceId = "CelebrationCard50Message",  CardType = DXCelebrationCardType.Celebration, MinCount = 50, MaxCount = 50)]
        Celebration50,
        [DXCheckInCount(TitleResourceId = "MotivationCardTitle",    MessageResourceId = "MotivationCard50Message",  CardType = DXCelebrationCardType.Motivation, MinCount = 50, MaxCount = 99)]
        Motivation50,
        [DXCheckInCount(TitleResourceId = "CelebrationCard100Title", MessageResourceId = "CelebrationCard100Message", CardType = DXCelebrationCardType.Celebration, MinCount = 100, MaxCount= 100)]
        Celebration100,
        [DXCheckInCount(TitleResourceId = "MotivationCardTitle",    MessageResourceId = "MotivationCard100Message", CardType = DXCelebrationCardType.Motivation, MinCount = 100, MaxCount = 249)]
        Motivation100,
        [DXCheckInCount(TitleResourceId = "CelebrationCard250Title", MessageResourceId = "CelebrationCard250Message", CardType = DXCelebrationCardType.Celebration, MinCount = 250, MaxCount = 250)]
        Celebration250,
        [DXCheckInCount(TitleResourceId = "MotivationCardTitle",    MessageResourceId = "MotivationCard250Message", CardType = DXCelebrationCardType.Motivation, MinCount = 250, MaxCount = 499)]
        Motivation250,
        [DXCheckInCount(TitleResourceId = "CelebrationCard500Title", MessageResourceId = "CelebrationCard500Message", CardType = DXCelebrationCardType.Celebration, MinCount = 500, MaxCount = 500)]
        Celebration500,
        [DXCheckInCount(TitleResourceId = "MotivationCardTitle",    MessageResourceId = "MotivationCard500Message", CardType = DXCelebrationCardType.Motivation, MinCount = 500, MaxCount = int.MaxValue)]
        Motivation500,
    };
}
