namespace PF.Models
{
    /// <summary>
    /// The kinds of phone a member can give.
    /// </summary>
    public enum PhoneTypes
    {
        Mobile,
        Home,
        Work
    }
}
