/*
 * Subclasses the MAUI date picker handler with an empty constructor and no added behavior.
 */
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;

namespace BradeNor.Handlers;

public class ExtendedDatePickerHandler : DatePickerHandler
{
	public ExtendedDatePickerHandler()
	{
	}
}
