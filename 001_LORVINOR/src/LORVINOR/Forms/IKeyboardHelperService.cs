namespace LORVINOR.Forms
{
    /// <summary>
    /// Hides the keyboard of the page on screen.
    /// </summary>
    public interface IKeyboardHelperService
    {
        Task HideKeyboardAsync();
    }
}
