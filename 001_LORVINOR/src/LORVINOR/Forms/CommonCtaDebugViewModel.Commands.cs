namespace LORVINOR.Forms
{
    public partial class CommonCtaDebugViewModel
    {
        /// <summary>
        /// The page's buttons open the hero and CTA template debug pages.
        /// </summary>
        public CommonCtaDebugViewModel()
        {
            ShowHeroDebugCommand = new Command(async () => await ShowHeroDebug());
            DXShowCtaTemplateDebugCommand = new Command(async () => await ShowCtaTemplateDebug());
        }
    }
}
