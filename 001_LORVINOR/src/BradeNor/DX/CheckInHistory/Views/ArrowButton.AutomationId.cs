namespace BradeNor.DX.CheckInHistory.Views;

public partial class ArrowButton
{
    /// <summary>
    /// The button inside takes the arrow's automation id, so it is found by it.
    /// </summary>
    protected override void OnParentSet()
    {
        base.OnParentSet();
        if (View.AutomationId is null && AutomationId is not null)
            View.AutomationId = AutomationId;
    }
}
