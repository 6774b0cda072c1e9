namespace LORVINOR.Forms;

public enum StepActionEnum
{
    Perks
}

public enum StepEventEnum
{
    Click
}

/// <summary>
/// Tracks the steps a member takes in a feature, each as an analytics event.
/// </summary>
public static class Stepling
{
    public static void TrackActionEvent(StepActionEnum action, StepEventEnum stepEvent, string value) =>
        BradeNor.Analytics.TrackEvent($"{action}_{stepEvent}", new Dictionary<string, object> { ["value"] = value });
}
