namespace LORVINOR.Forms
{
    /// <summary>
    /// Shows and hides the keyboard of a text input.
    /// </summary>
    public static class KeyboardHelper
    {
        public static void ShowKeyboard(InputView input)
        {
            if (!input.IsSoftInputShowing())
                _ = input.ShowSoftInputAsync(CancellationToken.None);
        }

        public static void HideKeyboard(InputView input)
        {
            if (input.IsSoftInputShowing())
                _ = input.HideSoftInputAsync(CancellationToken.None);
        }
    }
}
