namespace LORVINOR.Forms.Behaviors;

/// <summary>
/// Places an entry's cursor.
/// </summary>
public static class DXCursorPositionBehavior
{
    /// <summary>
    /// Puts the cursor at the position; a negative position puts it after the text.
    /// </summary>
    public static void SetCursorPosition(Entry entry, int position) =>
        entry.CursorPosition = position < 0 ? entry.Text?.Length ?? 0 : position;
}
