namespace LORVINOR.Core
{
    /// <summary>
    /// Error codes the member backend answers with.
    /// </summary>
    public enum HttpErrorCode
    {
        /// <summary>
        /// The member has no daily activity goal yet (not found).
        /// </summary>
        NoGoalForUserAssigned = 404
    }
}
