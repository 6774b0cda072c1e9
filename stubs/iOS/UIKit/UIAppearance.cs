// Stand-in for UIKit's fonts, text attributes and appearance proxies: values are stored.
namespace UIKit;

public partial class UIFont : Foundation.NSObject
{
    public string Name { get; private init; }
    public nfloat PointSize { get; private init; }
    /// <summary>
    /// Any name gives a font here, while UIKit returns null for a font name it does not know.
    /// </summary>
    public static UIFont FromName(string name, nfloat size) => new() { Name = name, PointSize = size };
}

public partial class UIStringAttributes
{
    public UIFont Font { get; set; }
}

public partial class UINavigationBar : UIView
{
    public static UINavigationBar Appearance { get; } = new();
    public UIStringAttributes LargeTitleTextAttributes { get; set; }
}

public partial class UIView : UIResponder
{
}
