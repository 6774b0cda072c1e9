namespace LORVINOR.Core.Exceptions
{
    /// <summary>
    /// A club search that could not be made, with the code that tells why.
    /// </summary>
    public class ClubsAPIException(string code, string message) : Exception(message)
    {
        public string Code { get; } = code;
    }

    public static class ExceptionCodes
    {
        /// <summary>
        /// The device's position could not be read.
        /// </summary>
        public const string API_502_B = "API-502-B";
    }
}
