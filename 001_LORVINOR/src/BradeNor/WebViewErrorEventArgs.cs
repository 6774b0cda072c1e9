/*
 * Event data for a web view error: an error code, zero by default, and a URI.
 */
namespace BradeNor
{
    public class WebViewErrorEventArgs : System.EventArgs
    {
		public int ErrorCode { get; set; } = 0;
		public string uri { get; set; }
	}
}
