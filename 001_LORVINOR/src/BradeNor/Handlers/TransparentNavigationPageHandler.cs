/*
 * Subclasses the navigation view handler with an empty constructor, adding no behavior.
 */
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;

namespace BradeNor.Handlers;

public class TransparentNavigationPageHandler : NavigationViewHandler
{
	public TransparentNavigationPageHandler()
	{
	}
}
