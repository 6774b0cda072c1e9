namespace LORVINOR.Forms.Upgrade
{
    /// <summary>
    /// Offers the member an upgrade of their plan, where the backend finds them eligible.
    /// </summary>
    public interface IMembershipUpgradeHandler
    {
        Task TryToUpgradeAsync(string entryPoint);

        Task<bool> TryToUpgradeVerifiedAsync(string entryPoint);

        /// <summary>
        /// Stops listening for the end of an upgrade that a page started.
        /// </summary>
        void RemoveEventListeners();
    }
}
