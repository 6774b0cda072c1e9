#if !ANDROID && !IOS && !WINDOWS_UWP
using SecureStorage = LORVINOR.Forms.Resources.FallbackXamarinDependencies.SecureStorage;
#else
using Microsoft.Maui.Storage;
#endif

using Newtonsoft.Json;

using LORVINOR.Core;

namespace LORVINOR.Forms
{
    public class XESecureStore : ISecureStore
    {
        public void RemoveAll()
        {
            SecureStorage.Default.RemoveAll();
        }
    }
}
