namespace LORVINOR.Forms.Debug;


public partial class HttpConnectionInfoPage : ContentPageBase
{
    
}
