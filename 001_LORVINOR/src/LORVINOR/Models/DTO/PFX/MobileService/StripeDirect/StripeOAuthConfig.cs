namespace LORVINOR.Models.DTO.PFX.MobileService.StripeDirect
{
    /// <summary>
    /// The addresses of the Stripe sign-in that the web join flow passes through.
    /// </summary>
    public class StripeOAuthConfig
    {
        public string SignInPageUrl { get; set; }
        public string StripeConnectUrl { get; set; }

        /// <summary>
        /// The lines of the cart the join flow checks out, with the coupon of each.
        /// </summary>
        public List<CartLineItem> CartLineItems { get; set; }
    }

    public class CartLineItem
    {
        public Coupon Coupon { get; set; }
    }

    public class Coupon
    {
        public string Id { get; set; }
    }
}
