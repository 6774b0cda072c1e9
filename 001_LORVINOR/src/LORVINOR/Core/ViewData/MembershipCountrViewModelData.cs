namespace LORVINOR.Core.ViewData
{
    /// <summary>
    /// A country a membership form offers: its name and its code.
    /// </summary>
    public class MembershipCountrViewModelData
    {
        public string Name { get; set; }

        public string Code { get; set; }

        public override string ToString() => Name;
    }
}
