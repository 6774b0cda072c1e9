// Stand-in for UIKit's alerts, share sheets and image picker: each keeps what it was given; the
// host's user answers by calling an action's handler or the picker delegate.
using CoreGraphics;
using Foundation;

namespace UIKit;

public enum UIAlertControllerStyle : long { ActionSheet, Alert }

public enum UIAlertActionStyle : long { Default, Cancel, Destructive }

[Flags]
public enum UIPopoverArrowDirection : ulong { Up = 1, Down = 2, Left = 4, Right = 8, Any = 15, Unknown = ulong.MaxValue }

public enum UIImagePickerControllerSourceType : long { PhotoLibrary, Camera, SavedPhotosAlbum }

public partial class UIPopoverPresentationController : NSObject
{
    public UIView SourceView { get; set; }
    public CGRect SourceRect { get; set; }
    public UIPopoverArrowDirection PermittedArrowDirections { get; set; }
}

public partial class UIAlertAction : NSObject
{
    public string Title { get; private init; }
    public UIAlertActionStyle Style { get; private init; }
    public Action<UIAlertAction> Handler { get; private init; }
    public static UIAlertAction Create(string title, UIAlertActionStyle style, Action<UIAlertAction> handler) =>
        new() { Title = title, Style = style, Handler = handler };
}

public partial class UIAlertController : UIViewController
{
    readonly List<UIAlertAction> _actions = new();
    readonly List<UITextField> _textFields = new();
    public string Message { get; private init; }
    public UIAlertControllerStyle PreferredStyle { get; private init; }
    public UIAlertAction[] Actions => _actions.ToArray();
    public UITextField[] TextFields => _textFields.ToArray();

    public static UIAlertController Create(string title, string message, UIAlertControllerStyle preferredStyle) =>
        new() { Title = title, Message = message, PreferredStyle = preferredStyle };

    /// <summary>
    /// This stub accepts any number of Cancel actions, while UIKit throws when a second Cancel
    /// action is added.
    /// </summary>
    public void AddAction(UIAlertAction action) => _actions.Add(action);

    public void AddTextField(Action<UITextField> configurationHandler)
    {
        // This stub adds text fields for either style, while UIKit throws when a text field is
        // added to an action sheet.
        var field = new UITextField();
        configurationHandler?.Invoke(field);
        _textFields.Add(field);
    }
}

public partial class UIActivityViewController : UIViewController
{
    /// <summary>
    /// applicationActivities is ignored in this stub, so custom activities never appear. UIKit
    /// offers them beside the system's activities.
    /// </summary>
    public UIActivityViewController(NSObject[] activityItems, NSObject[] applicationActivities)
    {
        ActivityItems = activityItems;
        PopoverPresentationController = new UIPopoverPresentationController();
    }
    public NSObject[] ActivityItems { get; }
    public static NSObject GetActivityItem(NSObject item) => item;
}

public partial class UIImagePickerControllerDelegate : NSObject
{
    public virtual void FinishedPickingMedia(UIImagePickerController picker, NSDictionary info) { }
    public virtual void Canceled(UIImagePickerController picker) { }
}

public partial class UIImagePickerController : UINavigationController
{
    public static readonly NSString MediaType = new("UIImagePickerControllerMediaType");
    public static readonly NSString OriginalImage = new("UIImagePickerControllerOriginalImage");
    public static readonly NSString EditedImage = new("UIImagePickerControllerEditedImage");

    /// <summary>The device's cameras: none on this host.</summary>
    public static bool IsSourceTypeAvailable(UIImagePickerControllerSourceType sourceType) => sourceType != UIImagePickerControllerSourceType.Camera;

    public static string[] AvailableMediaTypes(UIImagePickerControllerSourceType sourceType) =>
        IsSourceTypeAvailable(sourceType) ? ["public.image"] : [];

    public UIImagePickerControllerSourceType SourceType { get; set; }
    public string[] MediaTypes { get; set; } = ["public.image"];
    public NSObject Delegate { get; set; }
}
