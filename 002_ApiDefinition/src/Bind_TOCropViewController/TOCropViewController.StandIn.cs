// Stand-in for the crop view's generated binding classes, which the first commit lacks: the controller
// holds the image to crop; the user's answer (a crop, or the cancel button) comes through Crop and
// Cancel and reaches the events the app listens to. Nothing native happens: a crop hands back the
// image the controller holds. On the host's screen it shows its toolbar's Done (the crop as it stands)
// and Cancel.
using CoreGraphics;
using iOS.Host;
using Microsoft.Maui.Controls;
using UIKit;

namespace Bind_TOCropViewController {
	public enum TOCropViewCroppingStyle : long { Default, Circular }

	public enum TOCropViewControllerAspectRatio : long { None }

	public class TOCropViewController : UIViewController, IShownAsPage {
		Page page;

		public TOCropViewController (UIImage image, TOCropViewCroppingStyle croppingStyle, TOCropViewControllerAspectRatio aspectRatio)
		{
			Image = image;
			CroppingStyle = croppingStyle;
		}

		public UIImage Image { get; }

		public TOCropViewCroppingStyle CroppingStyle { get; }

		public event Action<bool> OnWillDismissWithCancelButton;

		public event Action<UIImage, CGRect, nint> OnDidCropToCircleImage;

		/// <summary>The user crops to the rectangle; in the circular style the circle's image is reported.</summary>
		public void Crop (CGRect cropRect, nint angle = 0)
		{
			if (CroppingStyle == TOCropViewCroppingStyle.Circular)
				OnDidCropToCircleImage?.Invoke (Image, cropRect, angle);
		}

		/// <summary>The user taps the cancel button.</summary>
		public void Cancel () => OnWillDismissWithCancelButton?.Invoke (true);

		Page IShownAsPage.Page => page ??= new ContentPage {
			Title = "Crop",
			Content = new HorizontalStackLayout {
				new Button { Text = "Cancel", Command = new Command (Cancel) },
				new Button { Text = "Done", Command = new Command (() => Crop (default)) },
			},
		};
	}
}
