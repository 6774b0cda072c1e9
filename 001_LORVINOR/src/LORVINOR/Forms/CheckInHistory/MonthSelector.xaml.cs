/*
 * Shows a month label with backward and forward buttons, driven by a MonthSelectorViewModel taken
 * from the BindingContext. When the context is set, the view subscribes to the view model's
 * PropertyChanged. A change to Current rewrites the label, and a change to MonthToShow enables or
 * disables the buttons. Each button forwards to the matching view model command. The label can
 * also be set through the bindable CurrentProperty.
 */
namespace LORVINOR.Forms.CheckInHistory;

public partial class MonthSelector : Grid
{
    public static readonly BindableProperty CurrentProperty =
        BindableProperty.Create(nameof(Current), typeof(DateTime), typeof(MonthSelector), propertyChanged: CurrentPropertyChanged);

    public MonthSelector()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The first day of the earliest month the selector goes back to.
    /// </summary>
    public DateTime StartDateMin
    {
        set
        {
            // The value is passed on only if the view model is already the BindingContext; a value
            // set before that is not kept.
            if (BindingContext is MonthSelectorViewModel vm)
                vm.StartDateMin = value;
        }
    }

    public DateTime Current
    {
        set
        {
            // Writes the month in the current culture as the full month name, a comma and the
            // four-digit year, upper-cased; only the label changes, and no date is stored.
            Date.Text = value.ToString("MMMM, yyyy").ToUpper();
        }
    }

    protected override void OnBindingContextChanged()
    {
        if (BindingContext is MonthSelectorViewModel vm)
        {
            vm.PropertyChanged += (_, e) =>
            {
                if (e.PropertyName == nameof(MonthSelectorViewModel.Current))
                    Current = vm.Current;
            };

            vm.PropertyChanged += (_, e) =>
            {
                if (e.PropertyName == nameof(MonthSelectorViewModel.MonthToShow))
                {
                    UpdateButtonsState();
                }
            };

            BackwardButton.Command = new Command(OnGoBackwardCommand);
            ForwardButton.Command = new Command(OnGoForwardCommand);
        }

        base.OnBindingContextChanged();
    }

    void OnGoBackwardCommand()
    {
        // Executes the view model command only when CanExecute allows it; without a
        // MonthSelectorViewModel context nothing runs.
        if ((BindingContext as MonthSelectorViewModel)?.GoBackwardCommand.CanExecute(null) == true)
        {
            (BindingContext as MonthSelectorViewModel)?.GoBackwardCommand.Execute(null);
        }
    }

    void OnGoForwardCommand()
    {
        if ((BindingContext as MonthSelectorViewModel)?.GoForwardCommand.CanExecute(null) == true)
        {
            (BindingContext as MonthSelectorViewModel)?.GoForwardCommand.Execute(null);
        }
    }

    void UpdateButtonsState()
    {
        if (BindingContext is MonthSelectorViewModel vm)
        {
            // MonthToShow runs from 1 to Months: on month 1 only forward is enabled, and on month
            // Months only backward is enabled.
            BackwardButton.IsEnabled = vm.MonthToShow > 1;
            ForwardButton.IsEnabled = vm.MonthToShow < MonthSelectorViewModel.Months;
        }
    }

    static void CurrentPropertyChanged(BindableObject bindable, object oldvalue, object newvalue)
    {
        if (bindable is MonthSelector view)
        {
            view.Current = (DateTime)newvalue;
        }
    }
}
