// Stand-in for UIKit's fonts, text attributes and appearance proxies: values are stored.
namespace UIKit;

public class UIFont : Foundation.NSObject
{
    public string Name { get; private init; }
    public nfloat PointSize { get; private init; }
    public static UIFont FromName(string name, nfloat size) => new() { Name = name, PointSize = size };
}

public class UIStringAttributes
{
    public UIFont Font { get; set; }
}

public class UINavigationBar : UIView
{
    public static UINavigationBar Appearance { get; } = new();
    public UIStringAttributes LargeTitleTextAttributes { get; set; }
}

public class UIView : UIResponder
{
}
