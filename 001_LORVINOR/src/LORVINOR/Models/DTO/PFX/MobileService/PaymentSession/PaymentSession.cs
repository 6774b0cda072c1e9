namespace LORVINOR.Models.DTO.PFX.MobileService.PaymentSession
{
    /// <summary>
    /// A checkout started with the member site: the token that lets its pages act for the member.
    /// </summary>
    public class PaymentSession
    {
        public string MagentaToken { get; set; }
    }
}
