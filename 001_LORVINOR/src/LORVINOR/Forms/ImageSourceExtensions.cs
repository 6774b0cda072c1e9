namespace LORVINOR.Forms
{
    public static class ImageSourceExtensions
    {
        /// <summary>
        /// The bundled image file of that name.
        /// </summary>
        public static ImageSource ToImageSource(this string fileName) => ImageSource.FromFile(fileName);
    }
}
