namespace LORVINOR.Forms
{
    public static class ContentPageBackExtensions
    {
        /// <summary>
        /// The page's back button goes back to the page before it.
        /// </summary>
        public static void GoBackOnBackButton(this ContentPageBase page) =>
            page.CustomButtonClicked += (_, e) =>
            {
                if (e.IconType == ToolbarIconType.Back && page.Navigation.NavigationStack.LastOrDefault() == page)
                    _ = page.Navigation.PopAsync();
            };
    }
}
