namespace LORVINOR.Forms;

/// <summary>
/// The app's platform services, as MAUI's DependencyService holds them.
/// </summary>
public static class DependencyService
{
    public static T Get<T>() where T : class => Microsoft.Maui.Controls.DependencyService.Get<T>();

    public static T Resolve<T>() where T : class => Microsoft.Maui.Controls.DependencyService.Resolve<T>();
}
