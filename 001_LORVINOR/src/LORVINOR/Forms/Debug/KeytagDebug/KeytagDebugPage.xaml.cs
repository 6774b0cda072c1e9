namespace LORVINOR.Forms.Debug.KeytagDebug;

/// <summary>
/// The keytag debug page: a user typed in is signed in apart from the member, and their keytag and its add-ons show.
/// </summary>
public partial class KeytagDebugPage : ContentPageBase
{
    public KeytagDebugPage()
    {
        InitializeComponent();
        BindingContext = new KeytagDebugViewModel();
    }
}
