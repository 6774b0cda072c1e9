using LORVINOR.Forms.DayPass;
using LORVINOR.Features.Account;
using LORVINOR.Features.DayPass;
using LORVINOR.Core.Services.Backend;

namespace LORVINOR.Forms
{
    /// <summary>
    /// Link handler for day-pass links, built on FFLinkHandler.
    /// </summary>
    public class DayPassLinkHandler : FFLinkHandler
    {
    }
}
