namespace LORVINOR.Core.Interfaces
{
    /// <summary>
    /// The device's localization, as the app's services hand it out.
    /// </summary>
    public interface ILocalize
    {
    }
}
