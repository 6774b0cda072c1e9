/*
 * Subclasses the content view handler and nests a content view subclass. Neither adds behavior
 * beyond what its base constructor does.
 */
using Microsoft.Maui.Handlers;
using UIKit;
using RectangleF = CoreGraphics.CGRect;

namespace BradeNor.Handlers;

public class DXTooltipHandler : ContentViewHandler
{
	public DXTooltipHandler()
	{

	}

	internal class TooltipContainerView : Microsoft.Maui.Platform.ContentView
	{
		public TooltipContainerView() : base() { }
	}
}
