namespace LORVINOR.Features.NativeUI.Customs.DXTooltipViewModels.Options
{
    public enum CoreTooltipType
    {
        TextTooltip,
        TransitionTooltip,
        AnchoredTooltip
    }

    /// <summary>
    /// What a tooltip shows and how.
    /// </summary>
    public class CoreTooltipOptions
    {
        public CoreTooltipType Type { get; set; }

        public string Title { get; set; }

        public string Message { get; set; }

        public string ButtonText { get; set; }

        /// <summary>
        /// A navigating tooltip leads to another screen instead of showing a popup.
        /// </summary>
        public bool HasNavigation { get; set; }
    }

    /// <summary>
    /// A plain text tooltip with one button.
    /// </summary>
    public class CoreNativeTooltipOptions : CoreTooltipOptions
    {
    }

    /// <summary>
    /// A text tooltip as a caller asks for it.
    /// </summary>
    public class NativeTooltipOptions
    {
        public string Title { get; set; }

        public string Message { get; set; }

        public string ButtonText { get; set; }

        public bool IgnoreClickOutside { get; set; }
    }
}
