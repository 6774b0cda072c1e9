namespace LORVINOR.Core
{
    /// <summary>
    /// A call to the member backend: its path, and the body it posts (none: the call reads).
    /// </summary>
    public class PFXRequest<T>
    {
        public PFXRequest(string path, object body)
        {
            Path = path;
            Body = body;
        }

        public string Path { get; }

        public object Body { get; }
    }

    /// <summary>
    /// Paths of the member backend's services.
    /// </summary>
    public static class PFXPath
    {
        public const string CelebrationsCheckInsHistory = "journey/celebrations";
    }
}
