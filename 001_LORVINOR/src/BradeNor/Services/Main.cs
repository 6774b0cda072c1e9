namespace BradeNor.Services;

/// <summary>
/// The app's main thread, where the pages are driven.
/// </summary>
public static class Main
{
    public static IDispatcher Dispatcher => Application.Current.Dispatcher;
}
