/*
 * Subclasses the MAUI page handler with an empty constructor, adding no behavior.
 */
using Microsoft.Maui.Handlers;

namespace BradeNor.Handlers;
public partial class ContentPageBaseHandler : PageHandler
{
	public ContentPageBaseHandler()
	{
	}
}
