/*
 * Satisfies the trace metric interface on iOS; Start and Stop accept their arguments and record
 * nothing.
 */
using System.Collections.Generic;

namespace LORVINOR.iOS.Services.Firebase
{
    public class TraceMetricIOS : LORVINOR.Core.Interfaces.ITraceMetric
    {
        public void Stop(string traceName)
        {
        }

        public void Start(string traceName, Dictionary<string, string> attributes = null)
        {
        }
    }
}
