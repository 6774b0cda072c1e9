/*
 * Debug page that loads its XAML and then sets a new HttpConnectionInfoViewModel as its binding
 * context.
 */
namespace LORVINOR.Forms.Debug;


public partial class HttpConnectionInfoPage : ContentPageBase
{
    public HttpConnectionInfoPage()
    {
        InitializeComponent();
        BindingContext = new HttpConnectionInfoViewModel();
    }
}
