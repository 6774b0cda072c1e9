namespace LORVINOR.Core
{
    /// <summary>
    /// The app's small stored values (flags, timestamps, dismissed popups), kept on the device until
    /// the member logs out.
    /// </summary>
    public interface IKVPStoreService
    {
        void SetValue(string key, object value);

        /// <summary>
        /// The value kept under the key; the type's default when there is none.
        /// </summary>
        T GetValue<T>(string key);

        void RemoveValue(string key);

        void ClearOnLogout();

        /// <summary>
        /// Removes every value kept.
        /// </summary>
        Task RemoveAllData()
        {
            ClearOnLogout();
            return Task.CompletedTask;
        }
    }
}
