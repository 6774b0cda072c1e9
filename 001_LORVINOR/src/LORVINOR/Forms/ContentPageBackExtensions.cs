namespace LORVINOR.Forms
{
    public static class ContentPageBackExtensions
    {
        static readonly System.Runtime.CompilerServices.ConditionalWeakTable<ContentPageBase, object> GoingBack = new();

        /// <summary>
        /// The page's back button goes back to the page before it (once, however often it is asked).
        /// </summary>
        public static void GoBackOnBackButton(this ContentPageBase page)
        {
            if (!GoingBack.TryAdd(page, null))
                return;
            page.CustomButtonClicked += (_, e) =>
            {
                if (e.IconType == ToolbarIconType.Back && page.Navigation.NavigationStack.LastOrDefault() == page)
                    _ = page.Navigation.PopAsync();
            };
        }
    }
}
