// Stand-in for PhotosUI's photo picker: the user's picks reach the delegate as results whose item
// providers hold the picked objects. On the screen it shows the device's photo library, the files
// of the folder IOS_HOST_PHOTOS (by file name), and Cancel, which finishes with no pick.
using Foundation;
using iOS.Host;
using UIKit;

namespace PhotosUI;

public partial class PHPickerResult : NSObject
{
    public PHPickerResult(NSItemProvider itemProvider) => ItemProvider = itemProvider;
    public NSItemProvider ItemProvider { get; }
}

public partial class PHPickerViewControllerDelegate : NSObject
{
    public virtual void DidFinishPicking(PHPickerViewController picker, PHPickerResult[] results) { }
}

public partial class PHPickerViewController : UIViewController, IShownAsPage
{
    Page _page;

    public PHPickerViewControllerDelegate Delegate { get; set; }

    /// <summary>The user finishes picking.</summary>
    public void FinishPicking(params NSObject[] picked) =>
        Delegate?.DidFinishPicking(this, picked.Select(p => new PHPickerResult(new NSItemProvider(p))).ToArray());

    /// <summary>The photos of the device's library: the files of the folder IOS_HOST_PHOTOS, by name.</summary>
    static IEnumerable<string> Library =>
        Environment.GetEnvironmentVariable("IOS_HOST_PHOTOS") is { Length: > 0 } folder && Directory.Exists(folder)
            ? Directory.EnumerateFiles(folder).Order()
            : [];

    Page IShownAsPage.Page => _page ??= ShowLibrary();

    Page ShowLibrary()
    {
        var list = new VerticalStackLayout();
        foreach (var path in Library)
            list.Add(new Button { Text = Path.GetFileName(path), Command = new Command(() => FinishPicking(new UIImage(NSData.FromArray(File.ReadAllBytes(path))))) });
        list.Add(new Button { Text = "Cancel", Command = new Command(() => FinishPicking()) });
        return new ContentPage { Title = "Photos", Content = list };
    }
}
