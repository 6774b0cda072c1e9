namespace BradeNor
{
    public partial class DecisionHandlerDelegate
    {
        /// <summary>
        /// Answers the web view's question whether to load the address: cancelled, or allowed.
        /// </summary>
        public void Invoke(PolicyAction action) => Cancel = action == PolicyAction.CANCEL;
    }

    /// <summary>
    /// Whether a web view loads an address.
    /// </summary>
    public enum PolicyAction
    {
        CANCEL,
        ALLOW
    }
}
