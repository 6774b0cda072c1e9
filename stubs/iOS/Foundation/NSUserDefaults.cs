// Stand-in for NSUserDefaults and NSProcessInfo: defaults are kept in the host's settings file.
using iOS.Host;

namespace Foundation;

public partial class NSUserDefaults : NSObject
{
    public static NSUserDefaults StandardUserDefaults { get; } = new();

    public string StringForKey(string key) => HostStore.Defaults.Get(key);
    public bool BoolForKey(string key) => HostStore.Defaults.Get(key) == "true";
    public void SetString(string value, string key) => HostStore.Defaults.Set(key, value);
    public void SetBool(bool value, string key) => HostStore.Defaults.Set(key, value ? "true" : "false");
    public void RemoveObject(string key) => HostStore.Defaults.Remove(key);
    /// <summary>
    /// Each set already wrote the file, so this has nothing left to save and always answers true.
    /// </summary>
    public bool Synchronize() => true;
}

public partial class NSProcessInfo : NSObject
{
    public static NSProcessInfo ProcessInfo { get; } = new();

    public string[] Arguments { get; private set; } = Environment.GetCommandLineArgs();

    public override void SetValueForKey(NSObject value, NSString key)
    {
        if (key.ToString() == "arguments" && value is NSArray array)
            Arguments = array.Items.Select(i => i.ToString()).ToArray();
        else
            base.SetValueForKey(value, key);
    }
}
