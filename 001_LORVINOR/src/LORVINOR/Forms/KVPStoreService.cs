/*
 * Implements the key-value store by passing every call straight to PreferenceHelper. Key handling,
 * typed reads and what logout clears are all decided there.
 */
using System.Runtime.CompilerServices;
using LORVINOR.Core;
using LORVINOR.Utilities.Helpers;

namespace LORVINOR.Forms;

public class KVPStoreService : IKVPStoreService
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetValue(string key, object value)
    {
        PreferenceHelper.SetPreferenceValue(key, value);
    }

    public T GetValue<T>(string key) => PreferenceHelper.GetPreferenceValue<T>(key);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void RemoveValue(string key)
    {
        PreferenceHelper.RemovePreference(key);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ClearOnLogout()
    {
        PreferenceHelper.ClearOnLogout();
    }
}
