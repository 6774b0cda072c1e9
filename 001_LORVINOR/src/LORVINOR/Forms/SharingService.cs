namespace LORVINOR.Forms;

/// <summary>
/// Shares what the member picks with the system's share sheet.
/// </summary>
public static class SharingService
{
    public static Task ShareUriAsync(string uri, string title) => Share.Default.RequestAsync(new ShareTextRequest { Uri = uri, Title = title });
}
