/*
 * Two layouts a dialog can take: Column, the zero default, or Row.
 */
namespace BradeNor
{
    public enum DialogType
    {
        Column,
        Row
    }
}
