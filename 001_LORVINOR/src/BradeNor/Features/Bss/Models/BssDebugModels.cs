namespace BradeNor.Features.Bss.Models
{
    /// <summary>
    /// Where the billing debug page makes the billing service's answer up.
    /// </summary>
    public enum ErrorCodePlaceDebug
    {
        MakeAPayment,
        AddPayment
    }

    /// <summary>
    /// The kind of answer the billing debug page makes up.
    /// </summary>
    public enum ServerResponseDebug
    {
        BadRequest,
        ServerError
    }

    public static class PFX
    {
        /// <summary>
        /// The card data service as a billing page calls it: it answers the response set on it, when one is.
        /// </summary>
        public class CdeService
        {
            public object CdeResponse { get; set; }
        }
    }
}
