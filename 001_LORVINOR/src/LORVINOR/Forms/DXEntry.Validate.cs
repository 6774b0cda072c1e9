namespace LORVINOR.Forms;

public partial class DXEntry
{
    /// <summary>
    /// Checks the entry's text against its validation type, as focusing it does.
    /// </summary>
    public Task<bool> ValidateAsync() => Task.FromResult(ValidateInput());
}
