namespace LORVINOR.Core
{
    /// <summary>
    /// A CMS image as a page shows it: its address (sized for the page) and how it sits in its box.
    /// </summary>
    public class ImageInfo
    {
        public ImageInfo(string imageUrl)
        {
            ImageUrl = imageUrl;
        }

        public string ImageUrl { get; set; }

        public LayoutOptions VerticalOptions { get; set; } = LayoutOptions.Fill;
    }
}
