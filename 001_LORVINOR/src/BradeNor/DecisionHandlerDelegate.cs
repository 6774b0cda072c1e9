using System;

namespace BradeNor
{
    /// <summary>
    /// Outcome holder for a URI decision: cancel, or hand off to the device.
    /// </summary>
    public partial class DecisionHandlerDelegate
    {
        private string _uri;
        public string Uri { get => _uri; set => _uri = value; }
        private bool _cancel;
        public bool Cancel { set => _cancel = value; }
        private bool _offloadOntoDevice;
        public bool OffloadOntoDevice { set => _offloadOntoDevice = value; }

        /// <summary>
        /// The request the web view is about to send.
        /// </summary>
        public NavigationRequest Request { get; init; }

        /// <summary>
        /// Whether a handler cancelled the navigation.
        /// </summary>
        public bool IsCancelled => _cancel;
    }

    /// <summary>
    /// A web view's request: its method, address, body, headers and how it is sent.
    /// </summary>
    public class NavigationRequest
    {
        public Foundation.NSString Method { get; init; } = new("GET");

        public string Url { get; init; }

        public byte[] Body { get; init; }

        public Dictionary<string, string> Headers { get; init; }

        public Foundation.NSString CachePolicy { get; init; } = new("UseProtocolCachePolicy");

        public bool UseCookies { get; init; } = true;

        public bool HasBodyStream { get; init; }

        public double TimeoutInterval { get; init; } = 60;
    }
}
