namespace BradeNor.BillingInfo
{
    /// <summary>
    /// The tooltips a form's entries offer; each form says which of its entries have one.
    /// </summary>
    public abstract class EntryTooltips
    {
    }
}
