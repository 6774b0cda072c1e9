namespace BradeNor
{
    public partial interface IBillingServiceManager
    {
    }
}
