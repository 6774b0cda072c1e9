/*
 * Deletes every Keychain generic-password item whose service is the app's package name, through
 * KeyChain.RemoveAll.
 */
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using Foundation;
using Microsoft.Maui.ApplicationModel;
using Security;

namespace LORVINOR.Forms.Services
{
    public class LegacySecureStorage
	{
        internal static readonly string Alias = AppInfo.PackageName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RemoveAll()
		{
		   var serv = new KeyChain();
		   serv.RemoveAll(Alias);
	   }
    }
}
