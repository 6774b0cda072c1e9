namespace LORVINOR.Common.PreAccountFlow.Enums
{
    /// <summary>
    /// The steps a visitor takes before they have an account.
    /// </summary>
    public interface IPreAccountFlowService
    {
    }
}
