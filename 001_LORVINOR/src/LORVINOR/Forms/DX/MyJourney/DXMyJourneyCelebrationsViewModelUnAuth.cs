using LORVINOR.Core;
using LORVINOR.Core.Services;
using LORVINOR.Models;
using BradeNor;
using BradeNor.Extensions;

namespace LORVINOR.Forms.DX.MyJourney;

/// <summary>
/// Guest variant. It always shows the EmptyProspect motivation card.
/// </summary>
public class DXMyJourneyCelebrationsViewModelUnAuth : DXMyJourneyCelebrationsViewModelBase
{
    /// <summary>
    ///  Call when page is appeared and will not called until page is completely disappeared from
    ///  the screen
    /// </summary>
    public override void PageAppearing()
    {
        base.PageAppearing();

        CardType = DXCelebrationCardType.Motivation;

        // Relies on EmptyProspect having its attribute, so the null-forgiving operators do not
        // throw.
        var state = typeof(State).GetField(Enum.GetName(typeof(State), State.EmptyProspect)!)!;

        CardViewModel.TitleText = ((DXCheckInCountAttribute)state.GetCustomAttributes(true)[0]).TitleResourceId;
        // Unlike the title, the message is localized here.
        CardViewModel.MessageText = ((DXCheckInCountAttribute)state.GetCustomAttributes(true)[0]).MessageResourceId!.GetLocalizedString();
    }
}
