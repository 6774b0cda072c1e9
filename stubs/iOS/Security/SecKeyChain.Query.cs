// Part of the iOS SDK stand-in (Security): reading a keychain item back.
using Foundation;
using iOS.Host;

namespace Security;

public static partial class SecKeyChain
{
    /// <summary>The item of the query's service and account, with its data; null when there is none.</summary>
    public static SecRecord QueryAsRecord(SecRecord query, out SecStatusCode result)
    {
        var value = HostStore.Keychain.Get(query.Key);
        result = value is null ? SecStatusCode.ItemNotFound : SecStatusCode.Success;
        return value is null ? null : new SecRecord(query.Kind) { Account = query.Account, Service = query.Service, ValueData = NSData.FromArray(Convert.FromBase64String(value)) };
    }
}
