namespace LORVINOR.Forms
{
    public static class EntryFocusExtensions
    {
        /// <summary>
        /// A focused entry of the page puts its caret after its text, where a tap on OK left it; the
        /// action is the page's show-password toggle, which the entry keeps as it was.
        /// </summary>
        public static void FixOkEntryFocusIssue(this ContentPageBase page, object sender, Action action)
        {
            if (sender is DXEntry { Text: { } text } entry && entry.FindByName("TextField") is Entry field)
                field.CursorPosition = text.Length;
        }
    }
}
