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
    }
}
