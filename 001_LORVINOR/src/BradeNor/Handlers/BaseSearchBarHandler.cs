/*
 * Subclasses the MAUI search bar handler; its constructor is empty and adds no behavior.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui.Handlers;

namespace BradeNor.Handlers;

public class BaseSearchBarHandler : SearchBarHandler
{
	public BaseSearchBarHandler()
	{
	}
}
