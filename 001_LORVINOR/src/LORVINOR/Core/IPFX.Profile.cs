namespace LORVINOR.Core
{
    public partial interface IPFX
    {
        /// <summary>
        /// The app's local database.
        /// </summary>
        IRealmService RealmDB { get; }
    }
}
