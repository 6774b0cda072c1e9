namespace LORVINOR.Forms.DX.MyJourney;

public partial class DXMyJourneyCheckInViewModelUnAuth
{
    protected override Task Init() => PopulateData();

    /// <summary>
    /// A visitor has no check-ins: the section shows the card that invites them to start.
    /// </summary>
    private Task PopulateData()
    {
        Celebrations ??= new DXMyJourneyCelebrationsViewModelUnAuth();
        Celebrations.PageAppearing();
        return Task.CompletedTask;
    }
}
