namespace LORVINOR.Core
{
    /// <summary>
    /// A country the app serves members in.
    /// </summary>
    public readonly struct SupportedCountry
    {
    }
}
