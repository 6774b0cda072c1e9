/*
 * Renders a NavigationPage on iOS with a transparent navigation bar. When an element attaches, the
 * bar's background image is replaced by an empty image. The bar's shadow line is hidden while the
 * current page is a ToolbarBackColorPage and reset to the default for other pages. CurrentPage
 * changes are followed through PropertyChanged, which is hooked and unhooked as the element
 * changes.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Foundation;
using LORVINOR.Forms;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Handlers.Compatibility;
using Microsoft.Maui.Controls.Platform;
using UIKit;

namespace LORVINOR.iOS
{
	public class TransparentNavigationPageRenderer : NavigationRenderer
	{
		bool disposed;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TransparentNavigationPageRenderer()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnElementChanged(VisualElementChangedEventArgs e)
		{
			base.OnElementChanged(e);

			// Unhooking the old page's handler stops a replaced element from still driving this
			// renderer.
			if (e.OldElement != null)
			{
				((NavigationPage)e.OldElement).PropertyChanged -= Element_PropertyChanged;
			}

			if (e.NewElement != null)
			{
				var page = ((NavigationPage)e.NewElement).CurrentPage;

				// An empty background image leaves the bar with no drawn background, which makes
				// it transparent.
				NavigationBar?.SetBackgroundImage(new UIImage(), UIBarMetrics.Default);

				UpdateCurrentPage(page);

				((NavigationPage)e.NewElement).PropertyChanged += Element_PropertyChanged;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void Element_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(NavigationPage.CurrentPage))
			{
				UpdateCurrentPage((sender as NavigationPage)?.CurrentPage);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateCurrentPage(Page page)
		{
			var isToolbarPage = page is ToolbarBackColorPage;

			if (isToolbarPage)
			{
				HideNavigationBarShadow();
			}
			else
			{
				// Setting the shadowImage key to null clears any custom shadow image, so UIKit
				// draws its default shadow line again.
				NavigationBar?.SetValueForKey(null, new NSString("shadowImage"));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HideNavigationBarShadow(Page page = null)
		{
			// With no argument, falls back to the navigation page's current page; every call here
			// relies on that default.
			page ??= (Element as NavigationPage)?.CurrentPage;

			var shadowImage = new UIImage();

			// Hide the shadow image only for toolbar pages
			if (page is not null && page is ToolbarBackColorPage)
			{
				NavigationBar?.SetValueForKey(shadowImage, new NSString("shadowImage"));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void PushViewController(UIViewController viewController, bool animated)
		{
			// Acts on the page that is current before the push; the pushed page is handled when
			// CurrentPage changes and UpdateCurrentPage runs.
			HideNavigationBarShadow();

			this.NavigationBar.Hidden = false;
			if (viewController is null)
				throw new ArgumentNullException(nameof(viewController));

			base.PushViewController(viewController, animated);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// The disposed flag makes the ApplyShadow reset run only on the first disposing call.
			if (disposing && !disposed)
			{
				// Sets the attached ApplyShadow value back to true on the element as the renderer
				// goes away.
				ToolbarTransparentNavigationPage.SetApplyShadow(Element, true);
			}

			disposed = true;

			base.Dispose(disposing);
		}
	}
}
