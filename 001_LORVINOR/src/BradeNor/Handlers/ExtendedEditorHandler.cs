/*
 * Adds an empty CustomMapper entry to the editor mapper, so no behavior is added beyond
 * BaseEditorHandler.
 */
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;

namespace BradeNor.Handlers;

public class ExtendedEditorHandler : BaseEditorHandler
{
    public ExtendedEditorHandler()
    {
        Mapper.AppendToMapping("CustomMapper", (handler, view) =>
        {

        });
    }
}
