namespace LORVINOR.Forms.DX.Styles
{
    /// <summary>
    /// The colours the tab's status bar takes.
    /// </summary>
    public enum TabColor
    {
        Primary,
        Secondary
    }
}

namespace LORVINOR.Core
{
    using LORVINOR.Forms.DX.Styles;

    /// <summary>
    /// The app's services for its pages, by area: Main.Core.Style sets how the app's bars look.
    /// </summary>
    public static class ApiFacade
    {
        public static ApiFacadeMain Main { get; } = new();
    }

    public class ApiFacadeMain
    {
        public ApiFacadeCore Core { get; } = new();
    }

    public class ApiFacadeCore
    {
        public StyleService Style { get; } = new();
    }

    public class StyleService
    {
        /// <summary>
        /// The shell's bars take the colour: black for the primary tabs, white for the others.
        /// </summary>
        public Task SetTabStatusBarColor(TabColor color)
        {
            if (Shell.Current is { } shell)
                Shell.SetBackgroundColor(shell, color == TabColor.Primary ? Colors.Black : Colors.White);
            return Task.CompletedTask;
        }
    }
}
