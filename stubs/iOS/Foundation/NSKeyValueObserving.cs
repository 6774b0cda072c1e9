// Stand-in for Foundation's key-value observing: an object tells the observers of a key when the value
// under it changes (DidChangeValue); observing with Initial calls back at once.
namespace Foundation;

[Flags]
public enum NSKeyValueObservingOptions : ulong { New = 1, Old = 2, Initial = 4, Prior = 8 }

public partial class NSObservedChange
{
    public NSObject NewValue { get; init; }
}

public partial class NSObject
{
    readonly List<(string Key, Action<NSObservedChange> Observer)> _keyObservers = new();

    sealed class Registration(Action remove) : IDisposable
    {
        public void Dispose() => remove();
    }

    public IDisposable AddObserver(string key, NSKeyValueObservingOptions options, Action<NSObservedChange> observer)
    {
        var entry = (key, observer);
        _keyObservers.Add(entry);
        if (options.HasFlag(NSKeyValueObservingOptions.Initial))
            observer(new NSObservedChange());
        return new Registration(() => _keyObservers.Remove(entry));
    }

    protected void DidChangeValue(string key)
    {
        foreach (var (k, observer) in _keyObservers.ToList())
            if (k == key)
                observer(new NSObservedChange());
    }
}
