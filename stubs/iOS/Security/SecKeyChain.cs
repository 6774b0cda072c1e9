// Stand-in for the Security framework's keychain: generic-password items are kept in the host's
// keychain file (iOS.Host.HostStore.Keychain) under "service/account".
using Foundation;
using iOS.Host;

namespace Security;

public enum SecKind { GenericPassword }

public enum SecAccessible { Invalid, WhenUnlocked, AfterFirstUnlock, WhenUnlockedThisDeviceOnly, AfterFirstUnlockThisDeviceOnly }

public enum SecStatusCode { Success = 0, Param = -50, DuplicateItem = -25299, ItemNotFound = -25300 }

public partial class SecRecord : NSObject
{
    public SecRecord(SecKind kind) => Kind = kind;
    public SecKind Kind { get; }
    public string Account { get; set; }
    public string Service { get; set; }
    public NSData ValueData { get; set; }
    public SecAccessible Accessible { get; set; }
    internal string Key => $"{Service}/{Account}";
}

public static partial class SecKeyChain
{
    public static SecStatusCode Add(SecRecord record)
    {
        if (HostStore.Keychain.ContainsKey(record.Key))
            return SecStatusCode.DuplicateItem;
        HostStore.Keychain.Set(record.Key, Convert.ToBase64String(record.ValueData?.ToArray() ?? []));
        return SecStatusCode.Success;
    }

    public static SecStatusCode Update(SecRecord query, SecRecord attributesToUpdate)
    {
        if (!HostStore.Keychain.ContainsKey(query.Key))
            return SecStatusCode.ItemNotFound;
        // An update without ValueData stores an empty value in this stub, and Accessible is never
        // kept. The keychain leaves the existing data unchanged when the update does not name it.
        HostStore.Keychain.Set(query.Key, Convert.ToBase64String(attributesToUpdate.ValueData?.ToArray() ?? []));
        return SecStatusCode.Success;
    }

    /// <summary>Removes the record's item; without an account, every item of its service.</summary>
    public static SecStatusCode Remove(SecRecord record)
    {
        if (record.Account is not null)
            return HostStore.Keychain.Remove(record.Key) ? SecStatusCode.Success : SecStatusCode.ItemNotFound;
        var found = false;
        HostStore.Keychain.RemoveWhere(k => found |= k.StartsWith(record.Service + "/"));
        return found ? SecStatusCode.Success : SecStatusCode.ItemNotFound;
    }
}
