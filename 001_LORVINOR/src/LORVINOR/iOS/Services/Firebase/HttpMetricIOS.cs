/*
 * Satisfies the HTTP metric interface on iOS; Stop records nothing.
 */
namespace LORVINOR.iOS.Services.Firebase
{
    public class HttpMetricIOS : LORVINOR.Core.Interfaces.IHttpMetric
    {
        public void Stop(string url, int responseCode)
        {
        }
    }
}
