// Stand-in for Foundation's notification center: observers are kept by name and called, on the
// posting thread, when a notification of that name is posted (an observer of no name gets every one
// from its object).
using ObjCRuntime;

namespace Foundation;

public partial class NSNotification : NSObject
{
    public NSNotification(NSString name, NSObject obj, NSDictionary userInfo) { Name = name; Object = obj; UserInfo = userInfo; }
    public string Name { get; }
    public NSObject Object { get; }
    public NSDictionary UserInfo { get; }
}

public partial class NSNotificationEventArgs(NSNotification notification) : EventArgs
{
    public NSNotification Notification { get; } = notification;
}

public partial class NSNotificationCenter : NSObject
{
    sealed class Observer(string name, NSObject sender, Action<NSNotification> handler, NSObject owner) : NSObject
    {
        public string Name => name;
        public NSObject Sender => sender;
        public NSObject Owner => owner;
        public Action<NSNotification> Handler => handler;
    }

    readonly List<Observer> _observers = new();

    public static NSNotificationCenter DefaultCenter { get; } = new();

    public NSObject AddObserver(NSString aName, Action<NSNotification> notify, NSObject fromObject = null) =>
        Add(new Observer(aName, fromObject, notify, null));

    /// <summary>The observer's method exported under the selector's name is called.</summary>
    public void AddObserver(NSObject observer, Selector aSelector, NSString aName, NSObject anObject)
    {
        var method = observer.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic)
            .First(m => m.GetCustomAttributes(typeof(ExportAttribute), true).OfType<ExportAttribute>().Any(e => e.Selector == aSelector.Name));
        // The closure holds the observer strongly, so it stays alive and is called until removed;
        // Foundation holds selector-based observers weakly and stops calling them once freed.
        Add(new Observer(aName, anObject, n => method.Invoke(observer, [n]), observer));
    }

    NSObject Add(Observer observer)
    {
        lock (_observers)
            _observers.Add(observer);
        return observer;
    }

    public void RemoveObserver(NSObject observer)
    {
        lock (_observers)
            _observers.RemoveAll(o => o == observer || o.Owner == observer);
    }

    public void RemoveObserver(NSObject observer, string aName, NSObject anObject = null)
    {
        lock (_observers)
            _observers.RemoveAll(o => (o == observer || o.Owner == observer) && o.Name == aName && (anObject is null || o.Sender == anObject));
    }

    public void RemoveObserver(NSString aName)
    {
        lock (_observers)
            _observers.RemoveAll(o => o.Name == aName);
    }

    public void PostNotificationName(NSString aName, NSObject anObject, NSDictionary aUserInfo = null)
    {
        var notification = new NSNotification(aName, anObject, aUserInfo);
        List<Observer> matching;
        lock (_observers)
            matching = _observers.Where(o => (o.Name is null || o.Name == (string)aName) && (o.Sender is null || o.Sender == anObject)).ToList();
        foreach (var observer in matching)
            observer.Handler(notification);
    }
}
