namespace LORVINOR.Core.Interfaces
{
    /// <summary>
    /// The device's localization, as the app's services hand it out.
    /// </summary>
    public interface ILocalize
    {
        /// <summary>
        /// The call to action of a subscription configuration: the app's text of its description id, in the
        /// device's language.
        /// </summary>
        Task<string> GetConfigurationCTA(string masterDescId);
    }
}
