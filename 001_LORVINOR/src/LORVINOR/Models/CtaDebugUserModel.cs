namespace LORVINOR.Models
{
    /// <summary>
    /// A test user whose call-to-action cards the CTA debug pages ask for.
    /// </summary>
    public class CtaDebugUserModel
    {
    }
}
