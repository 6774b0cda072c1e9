namespace LORVINOR.Forms.View
{
    /// <summary>
    /// The sign-in page.
    /// </summary>
    public partial class FormsLogin : ContentPage
    {
    }
}
