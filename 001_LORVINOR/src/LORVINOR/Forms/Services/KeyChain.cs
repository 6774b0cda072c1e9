/*
 * Stores and removes generic-password items in the iOS Keychain, keyed by account and service.
 * SetValueForKey adds the item and, when one already exists, updates its data instead; RemoveAll
 * deletes every item of a service. ClearCredentials goes through MAUI secure storage rather than
 * these methods.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Security;
using Foundation;
using Security;

namespace LORVINOR.Forms.Services
{
	public class KeyChain
	{
        /// <summary>
        /// Removes the member's credentials, which the app keeps in its secure storage.
        /// </summary>
        public static void ClearCredentials() => Microsoft.Maui.Storage.SecureStorage.Default.RemoveAll();

		[MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetValueForKey(string value, string key, string service)
        {
            var data = NSData.FromString(value, NSStringEncoding.UTF8);

            // The item is readable once the device has been unlocked after a restart, even while
            // it is locked again later.
            var record = new SecRecord(SecKind.GenericPassword)
            {
                Account = key,
                Service = service,
                ValueData = data,
                Accessible = SecAccessible.AfterFirstUnlock
            };

            var result = SecKeyChain.Add(record);

            // A duplicate is matched by account and service only, and its data is replaced; the
            // final status is only logged, never thrown.
            if (result == SecStatusCode.DuplicateItem)
            {
                var query = new SecRecord(SecKind.GenericPassword)
                {
                    Account = key,
                    Service = service
                };

                result = SecKeyChain.Update(query, new SecRecord(SecKind.GenericPassword)
                {
                    ValueData = data
                });
            }

            System.Diagnostics.Debug.WriteLine($"Tried to add to keychain, result= {result}");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RemoveAll(string service)
        {
            var record = new SecRecord(SecKind.GenericPassword)
            {
                Service = service
            };

            var err = SecKeyChain.Remove(record);
            // A missing item counts as success, so clearing an empty service does not throw; any
            // other failing status does.
            if (err != SecStatusCode.Success && err != SecStatusCode.ItemNotFound)
                throw new Exception("Error deleting key from keychain: " + err);
        }

    }
}
