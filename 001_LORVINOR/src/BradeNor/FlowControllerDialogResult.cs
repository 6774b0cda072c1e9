namespace BradeNor
{
    /// <summary>
    /// The button the member chose on the dialog shown after sign-in.
    /// </summary>
    public class FlowControllerDialogResult
    {
        public FlowControllerDialogResult(string action)
        {
            Action = action;
        }

        public string Action { get; }
    }
}
