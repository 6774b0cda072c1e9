namespace BradeNor.BillingInfo.Views
{
    /// <summary>
    /// The views of the markup that the view's own InitializeComponent does not look up.
    /// </summary>
    public partial class TermsApprovementView
    {
        TermsApprovementView View;
        Label TermsApprovedError;

        CheckBox TermsApprovedCheckbox => this.FindByName<CheckBox>(nameof(TermsApprovedCheckbox));

        Border _left => this.FindByName<Border>(nameof(_left));

        Border _right => this.FindByName<Border>(nameof(_right));

        Layout _Container => this.FindByName<Layout>(nameof(_Container));

        Button IsCountrySpecificButton => this.FindByName<Button>(nameof(IsCountrySpecificButton));

        Button MemberContractButton => this.FindByName<Button>(nameof(MemberContractButton));
    }
}
