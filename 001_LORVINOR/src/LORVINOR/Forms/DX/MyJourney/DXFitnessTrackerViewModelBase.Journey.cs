namespace LORVINOR.Forms.DX.MyJourney
{
    public partial class DXFitnessTrackerViewModelBase
    {
        /// <summary>
        /// Whether the tracker knows where its data comes from; the journey waits for it before
        /// loading the tracker.
        /// </summary>
        public bool IsInitialized { get; protected set; }

        /// <summary>
        /// The error code of the last load of the member's goal; 0 when there was none.
        /// </summary>
        public int ErrorMsgCode { get; protected set; }

        /// <summary>
        /// Loads the tracker; autoGenerateGoal is false when the member turned off a daily goal made
        /// for them.
        /// </summary>
        public virtual Task InitViewAsync(bool autoGenerateGoal = true) => Task.CompletedTask;
    }
}
