/*
 * Bare View that implements IDXPdfViewer and keeps a file path and a page border colour as
 * bindable properties, so both can be set from XAML or bound.
 */
namespace LORVINOR.Forms
{
    public class DXPdfViewer : View, IDXPdfViewer
    {
        /// <summary>
        /// Created with no default value or change callback, so FilePath starts as null and a
        /// change only raises the standard property notifications.
        /// </summary>
        public static readonly BindableProperty FilePathProperty = BindableProperty.Create(nameof(FilePath), typeof(string), typeof(DXPdfViewer));

        public static readonly BindableProperty PageBorderColorProperty = BindableProperty.Create(nameof(PageBorderColor), typeof(Color), typeof(DXPdfViewer));

        public string FilePath
        {
            get => (string)GetValue(FilePathProperty);
            set => SetValue(FilePathProperty, value);
        }

        public Color PageBorderColor
        {
            get => (Color)GetValue(PageBorderColorProperty);
            set => SetValue(PageBorderColorProperty, value);
        }

        public DXPdfViewer()
        {
        }
    }
}
