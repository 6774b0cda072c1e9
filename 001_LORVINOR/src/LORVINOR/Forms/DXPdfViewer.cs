namespace LORVINOR.Forms
{
    /// <summary>
    /// A MAUI View that carries its own properties. Platform rendering goes through IDXPdfViewer.
    /// </summary>
    public class DXPdfViewer : View, IDXPdfViewer
    {
        public string FilePath
        {
            set { }
        }

        public Color PageBorderColor
        {
            set { }
        }

        public DXPdfViewer()
        {
        }
    }
}
