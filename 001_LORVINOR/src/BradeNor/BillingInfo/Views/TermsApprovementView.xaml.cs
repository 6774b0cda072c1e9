/*
 * Checkbox block for approving terms. Its set-only properties push values straight onto named XAML
 * elements. The bindable TermsApprovementError property runs SetErrorState on change, which paints
 * the strokes and container red or transparent and shows or hides the error label. UncheckColor,
 * IsTermsApproved and SetErrorState write some of the same elements, so the last setter called
 * decides their final look.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using LORVINOR.Forms;

namespace BradeNor.BillingInfo.Views
{
    public partial class TermsApprovementView : Grid
    {
        /// <summary>
        /// Defaults to false; the change callback only runs when the value actually changes.
        /// </summary>
        public static readonly BindableProperty TermsApprovementErrorProperty =
            BindableProperty.Create(
                nameof(TermsApprovementError),
                typeof(bool),
                typeof(TermsApprovementView),
                false,
                propertyChanged: ChangeTermsApprovementError);

        public Color UncheckColor
        {
            set => _left.Stroke = _right.Stroke = value;
        }

        public bool IsTermsApproved
        {
            set
            {
                TermsApprovedCheckbox.IsChecked = value;
                // An unapproved state shows the error label even when TermsApprovementError is
                // false.
                TermsApprovedError.IsVisible = !value;
            }
        }

        public bool TermsApprovementError
        {
            set => SetValue(TermsApprovementErrorProperty, value);
        }

        public bool IsCountrySpecific
        {
            set => IsCountrySpecificButton.IsVisible = value;
        }

        public ICommand MemberContractCommand
        {
            set => MemberContractButton.Command = value;
        }

        /// <summary>
        /// Static callback required by BindableProperty; it casts the bound object back to this
        /// view and applies the new flag.
        /// </summary>
        private static void ChangeTermsApprovementError(BindableObject bindable, object oldvalue, object newvalue)
        {
            TermsApprovementView view = (TermsApprovementView)bindable;
            view.SetErrorState((bool)newvalue);
        }

        private void SetErrorState(bool isError)
        {
            // Overrides any color set through UncheckColor: for example, true gives red strokes,
            // and false gives transparent strokes instead of the unchecked color.
            _right.Stroke = _left.Stroke = isError ? Colors.Red : Colors.Transparent;
            _Container.BackgroundColor = isError ? Colors.Red : Colors.Transparent;
            TermsApprovedError.IsVisible = isError;
        }

        public bool IsLinkToMemberContractVisible
        {
            set => MemberContractButton.IsVisible = value;
        }

        public TermsApprovementView()
        {
            InitializeComponent();
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
        [MemberNotNull(nameof(View), nameof(TermsApprovedError))]
        private void InitializeComponent()
        {
            global::Microsoft.Maui.Controls.Xaml.Extensions.LoadFromXaml(this, typeof(TermsApprovementView));
            View = global::Microsoft.Maui.Controls.NameScopeExtensions.FindByName<BradeNor.BillingInfo.Views.TermsApprovementView>(this, "View");
            TermsApprovedError = global::Microsoft.Maui.Controls.NameScopeExtensions.FindByName<global::Microsoft.Maui.Controls.Label>(this, "TermsApprovedError");
        }
    }
}
