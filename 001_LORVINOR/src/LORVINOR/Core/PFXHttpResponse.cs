namespace LORVINOR.Core
{
    /// <summary>
    /// The HTTP message a backend call was answered with.
    /// </summary>
    public class PFXHttpResponse
    {
        public HttpResponseMessage Message { get; set; }
    }
}
