namespace LORVINOR.Forms
{
    /// <summary>
    /// Routes a visitor into the flow that signs them up or links their membership.
    /// </summary>
    public partial interface IOnboardRouter
    {
    }
}
