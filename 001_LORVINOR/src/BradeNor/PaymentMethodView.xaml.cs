/*
 * A grid whose XAML layout loads in the constructor and which exposes a bindable, set-only
 * Command.
 */
using System.Windows.Input;

namespace BradeNor;

public partial class PaymentMethodView : Grid
{
    public static readonly BindableProperty CommandProperty =
        BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(PaymentMethodView));

    public PaymentMethodView()
    {
        InitializeComponent();
    }

    public ICommand Command
    {
        set => SetValue(CommandProperty, value);
    }
}
