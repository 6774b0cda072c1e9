namespace LORVINOR.Forms
{
    /// <summary>
    /// Hides the keyboard of the page on screen.
    /// </summary>
    public interface IKeyboardHelperService
    {
        /// <summary>
        /// The inputs of the layout (by default the main layout of the page on screen) lose the focus.
        /// </summary>
        void ForceHideKeyboard(IVisualTreeElement layout = null);

        /// <summary>
        /// The keyboard closes: the inputs of the page on screen lose the focus.
        /// </summary>
        void ForceCloseKeyboard() => HideKeyboardAsync();

        /// <summary>
        /// The inputs of the page on screen lose the focus.
        /// </summary>
        Task HideKeyboardAsync()
        {
            ForceHideKeyboard(Shell.Current?.CurrentPage ?? Application.Current?.Windows.FirstOrDefault()?.Page);
            return Task.CompletedTask;
        }
    }
}
