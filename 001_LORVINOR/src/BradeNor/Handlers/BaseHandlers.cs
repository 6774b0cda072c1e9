using LORVINOR.Forms;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;

namespace BradeNor.Handlers;

/// <summary>
/// The handler of the app's editors; it adds nothing to EditorHandler.
/// </summary>
public class BaseEditorHandler : EditorHandler
{
}

/// <summary>
/// The handler of the app's entries, on MAUI's iOS text field; its mapper maps the extended
/// entry's properties for ExtendedEntryHandler.
/// </summary>
public class BaseEntryHandler : ViewHandler<ExtendedEntry, MauiTextField>
{
    public static readonly PropertyMapper<ExtendedEntry, ExtendedEntryHandler> Mapper = new(ViewMapper);

    public BaseEntryHandler() : base(Mapper)
    {
    }

    protected override MauiTextField CreatePlatformView() => new ExtendedMauiTextField();
}

/// <summary>
/// The handler of the app's scroll views, on the iOS scroll view; its mapper maps the scroll view's
/// properties for ExtendedScrollViewHandler.
/// </summary>
public class BaseScrollViewHandler : ViewHandler<IScrollView, UIKit.UIScrollView>, IScrollViewHandler
{
    public static readonly PropertyMapper<IScrollView, IScrollViewHandler> Mapper = new(ViewMapper);

    public BaseScrollViewHandler() : base(Mapper)
    {
    }

    protected override UIKit.UIScrollView CreatePlatformView() => new MauiScrollView();
}
