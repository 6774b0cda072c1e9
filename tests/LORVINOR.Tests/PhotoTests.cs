using Foundation;
using LORVINOR.iOS.Services;
using PhotosUI;
using UIKit;

namespace LORVINOR.Tests;

/// <summary>
/// A photo from the library through the app's native UI service: the picker shows over the window's
/// root controller and the member's pick comes back as the photo's bytes.
/// </summary>
[Collection("Key window")]
public class PhotoTests
{
    static UIViewController ShowWindow()
    {
        var root = new UIViewController();
        new UIWindow { RootViewController = root }.MakeKeyAndVisible();
        return root;
    }

    [Fact]
    public async Task A_photo_picked_from_the_library_comes_back_and_the_picker_closes()
    {
        var root = ShowWindow();
        var photo = new byte[2048];

        var picking = new NativeUIServiceiOS().ShowPhotoLibraryUI(maxMB: 1);
        ((PHPickerViewController)root.PresentedViewController).FinishPicking(new UIImage(NSData.FromArray(photo)));

        Assert.Equal(photo, await picking);
        Assert.Null(root.PresentedViewController);
    }

    [Fact]
    public async Task A_photo_over_the_size_limit_is_cancelled()
    {
        var root = ShowWindow();

        var picking = new NativeUIServiceiOS().ShowPhotoLibraryUI(maxMB: 1);
        ((PHPickerViewController)root.PresentedViewController).FinishPicking(new UIImage(NSData.FromArray(new byte[2 * 1024 * 1024])));

        await Assert.ThrowsAsync<TaskCanceledException>(() => picking);
    }
}
