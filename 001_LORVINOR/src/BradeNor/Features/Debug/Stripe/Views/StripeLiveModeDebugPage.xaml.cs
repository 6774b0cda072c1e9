/*
 * Logs details of web view navigation requests for debugging: the method and URL, the body decoded
 * as UTF-8, each header, and the cache, cookie, body-stream and timeout settings. A separate
 * handler only logs that a new web view was requested.
 */
using LORVINOR.Core.Services;
using LORVINOR.Forms;
using BradeNor.Features.Membership;
using System;
using System.Linq;
using System.Text;

namespace BradeNor.Features.Debug.Stripe.Views
{
    public partial class StripeLiveModeDebugPage : ContentPageBase
    {
        private void FormsWebView_OnOnNavigationStarted(object sender, DecisionHandlerDelegate e)
        {
            Current.Log("" + e.Request.Method.Description + " " + e.Request.Url);
            var body = e.Request.Body;
            if (body != null)
            {
                var bodyStr = Encoding.UTF8.GetString(body);
                Current.Log(bodyStr);
                // Writes to the console only when the body contains both this code string and
                // "promotion_code".
                if (bodyStr.Contains("AJRNEH7M"))
                {
                    if (bodyStr.Contains("promotion_code"))
                    {
                        Console.WriteLine("posted woooorkee!!");
                    }
                }
            }
            // Headers may be null, so they are logged only when present.
            if (e.Request.Headers != null)
            {
                foreach (var header in e.Request.Headers)
                {
                    Current.Log(header.Key + " " + header.Value);
                }
            }
            Current.Log("" + e.Request.CachePolicy.Description + " " + e.Request.UseCookies + " " +
                        e.Request.HasBodyStream + " " + e.Request.TimeoutInterval);
        }

        private void FormsWebView_OnOnWKUIDelegateCreateWebViewRequested(object sender, string e)
        {
            Current.Log("FormsWebView_OnOnWKUIDelegateCreateWebViewRequested ------");
        }
    }
}
