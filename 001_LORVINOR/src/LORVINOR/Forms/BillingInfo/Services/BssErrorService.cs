using BradeNor.DX.BillingInfo.Utils;
using LORVINOR.Forms.BillingInfo.Models;

namespace LORVINOR.Forms.BillingInfo.Services
{
    /// <summary>
    /// The billing service's errors the app knows, with the messages it shows for them.
    /// </summary>
    public class BssErrorService
    {
        public static BssErrorService Instance { get; } = new();

        public IReadOnlyDictionary<ErrorsMapType, Dictionary<string, BssErrorModel>> BssErrorsData => BillingHelper.ErrorsMaps;
    }
}
