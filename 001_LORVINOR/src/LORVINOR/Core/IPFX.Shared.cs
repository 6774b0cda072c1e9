namespace LORVINOR.Core
{
    public partial interface IPFX
    {
        /// <summary>
        /// Which versions of the app on the operating system the backend still serves, and which is the latest.
        /// </summary>
        Task<PFXResponse<ClientDeprecation>> GetClientDeprecation(OsType os);
    }
}
