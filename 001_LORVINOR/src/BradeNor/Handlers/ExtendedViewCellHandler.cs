/*
 * Subclasses the compatibility ViewCell renderer with an empty constructor, adding no behavior.
 */
using Microsoft.Maui.Controls.Handlers.Compatibility;

namespace BradeNor.Handlers;

public class ExtendedViewCellHandler : ViewCellRenderer
{
	public ExtendedViewCellHandler()
	{
	}
}
