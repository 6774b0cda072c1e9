namespace LORVINOR.Forms.DX.MyJourney;

/// <summary>
/// A visitor's tracker: no tracker is connected.
/// </summary>
public class DXFitnessTrackerViewModelUnAuth : DXFitnessTrackerViewModelBase
{
    public DXFitnessTrackerViewModelUnAuth()
    {
        IsInitialized = true;
    }

    public override Task InitViewAsync(bool autoGenerateGoal = true)
    {
        IsConnected = false;
        return Task.CompletedTask;
    }
}
