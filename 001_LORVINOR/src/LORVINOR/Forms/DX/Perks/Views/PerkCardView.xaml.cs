/*
 * Card view whose bindable SelectCommand lets a parent or binding supply a command; the wrapper
 * property is write-only, so the value is only read back through SelectCommandProperty.
 */
using System.Windows.Input;
using LORVINOR.Forms.DX.Perks.ViewModels;

namespace LORVINOR.Forms.DX.Perks.Views;

public partial class PerkCardView
{
    public static readonly BindableProperty SelectCommandProperty =
        BindableProperty.Create(nameof(SelectCommand), typeof(ICommand), typeof(PerkCardView));

    public PerkCardView()
    {
        InitializeComponent();
    }

    public ICommand SelectCommand
    {
        set => SetValue(SelectCommandProperty, value);
    }
}
