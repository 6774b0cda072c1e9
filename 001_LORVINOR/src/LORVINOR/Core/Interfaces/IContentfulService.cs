namespace LORVINOR.Core.Interfaces
{
    /// <summary>
    /// The app's content pages (FAQ, our mission, account, …) as the backend lists them.
    /// </summary>
    public interface IContentfulService
    {
        ContentfulPage GetPageBy(PageType pageType);

        ContentfulPage GetPageBy(string name);
    }

    public class ContentfulPage
    {
        public string Name { get; set; }

        public PageType Type { get; set; }

        public string Url { get; set; }
    }

    public enum PageType
    {
        Account,
        ChangePassword,
        Faqs,
        Mission,
        Link
    }

    public static class ContentfulConstants
    {
        public const string Account = "account";
    }
}
