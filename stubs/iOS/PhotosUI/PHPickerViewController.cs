// Stand-in for PhotosUI's photo picker: the user's picks reach the delegate as results whose item
// providers hold the picked objects.
using Foundation;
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

public partial class PHPickerViewController : UIViewController
{
    public PHPickerViewControllerDelegate Delegate { get; set; }

    /// <summary>The user finishes picking.</summary>
    public void FinishPicking(params NSObject[] picked) =>
        Delegate?.DidFinishPicking(this, picked.Select(p => new PHPickerResult(new NSItemProvider(p))).ToArray());
}
