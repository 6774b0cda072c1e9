using BradeNor.Resources;

namespace LORVINOR.Forms;

/// <summary>
/// The page shown over the app while it is offline.
/// </summary>
public class CMSOfflinePage : ContentPage
{
    public CMSOfflinePage()
    {
        Title = Strings.YouAreOfflineTitle;
        Content = new Label { Text = Strings.YouAreOfflineDescription };
    }
}
