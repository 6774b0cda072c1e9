using BradeNor.Resources;

namespace LORVINOR.Services
{
    /// <summary>
    /// The messages the app shows about the backend's services.
    /// </summary>
    public static class ServiceMessages
    {
        public static string GuessPassRemoveMessage => Strings.ResourceManager.GetString(nameof(GuessPassRemoveMessage));
    }
}
