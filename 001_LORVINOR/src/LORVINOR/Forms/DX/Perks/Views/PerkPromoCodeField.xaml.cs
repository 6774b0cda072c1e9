/*
 * Promo-code field whose write-only properties push values into its controls: a visual state, a
 * tap command, and prefixed label text.
 */
using System.Windows.Input;

namespace LORVINOR.Forms.DX.Perks.Views;

public partial class PerkPromoCodeField 
{
    public bool IsCopied
    {
        set => VisualStateManager.GoToState( Root, value ? "Copied" : "Default" );
    }

    public ICommand Command
    {
        set => TapGestureRecognizer.Command = value;
    }

    public string PromoCode
    {
        set => PromoCodeLabel.Text = $@"Promo code: {value}";
    }

    public PerkPromoCodeField()
	{
		InitializeComponent();
		IsCopied = false;
		Command = null;
	}
}
