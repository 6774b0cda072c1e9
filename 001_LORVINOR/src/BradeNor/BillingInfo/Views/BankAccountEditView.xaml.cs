/*
 * Vertical layout for entering bank account details, holding three bindable settings
 * (country-specific mode, error text, error visibility) and four tooltip commands for the routing,
 * account, transit and bank number fields.
 */
using System.Windows.Input;
using BradeNor.BillingInfo.ViewModels;
using BradeNor.CustomControls;
using LORVINOR.Forms;
using LORVINOR.Forms.BillingInfo.Models;
using TooltipType = LORVINOR.Forms.BillingInfo.Models.TooltipType;

namespace BradeNor.BillingInfo.Views;


public partial class BankAccountEditView : VerticalStackLayout
{
    /// <summary>
    /// Tooltip helper of the nested BankEntryTooltips type, which takes all of its behavior from
    /// EntryTooltips.
    /// </summary>
    private readonly BankEntryTooltips _bankTooltips;

    /// <summary>
    /// The three properties below are write-only from C#, and their values live in the
    /// bindable-property store. They can be read through GetValue or bound in markup. Their
    /// defaults are false, an empty string and false.
    /// </summary>
    public static readonly BindableProperty IsCountrySpecificProperty =
        BindableProperty.Create(nameof(IsCountrySpecific), typeof(bool), typeof(BankAccountEditView), defaultValue: false);
    
    public static readonly BindableProperty ErrorTextProperty =
        BindableProperty.Create(nameof(ErrorText), typeof(string), typeof(BankAccountEditView), defaultValue: String.Empty);
    
    public static readonly BindableProperty IsErrorVisibleProperty =
        BindableProperty.Create(nameof(IsErrorVisible), typeof(bool), typeof(BankAccountEditView), defaultValue: false);

    public BankAccountEditView()
    {
        InitializeComponent();
    }

    public bool IsCountrySpecific
    {
        set => SetValue(IsCountrySpecificProperty, value);
    }

    public string ErrorText
    {
        set => SetValue(ErrorTextProperty, value);
    }

    public bool IsErrorVisible
    {
        set => SetValue(IsErrorVisibleProperty, value);
    }
    
    public ICommand RoutingNumberTooltipCommand { get; }
    public ICommand AccountNumberTooltipCommand { get; }
    public ICommand TransitNumberTooltipCommand { get; }
    public ICommand BankNumberTooltipCommand { get; }
    
    private void TooltipHandler(TooltipType tooltipType, DXEntry entry)
    {
    }

    private class BankEntryTooltips : EntryTooltips
    {
    }
}
