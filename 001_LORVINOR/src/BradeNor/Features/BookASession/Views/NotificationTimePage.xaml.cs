/*
 * Builds the reminder-time picker in code rather than XAML, as a single-selection list of the view
 * model's items. Each item is a label whose text is bound to Name and whose IsEnabled is bound to
 * Enabled.
 */
using BradeNor.CustomControls;
using BradeNor.Features.BookASession.ViewModels;

namespace BradeNor.Features.BookASession.Views;

public partial class NotificationTimePage : ContentPageBase<NotificationTimeListViewModelParameter, int?>
{
    /// <summary>
    /// The reminder times as a list; tapping one chooses it. (Its generic base keeps it out of XAML.)
    /// </summary>
    public NotificationTimePage(NotificationTimeListViewModelParameter parameter) : base(parameter)
    {
        // The view model gets the same parameter that was passed to the base page.
        var viewModel = new NotificationTimeListViewModel(parameter);
        Title = BradeNor.Resources.Strings.SessionReminderText;
        var times = new CollectionView
        {
            ItemsSource = viewModel.Items,
            SelectionMode = SelectionMode.Single,
            SelectionChangedCommand = viewModel.SelectCommand,
            ItemTemplate = new DataTemplate(() =>
            {
                var label = new Label();
                label.SetBinding(Label.TextProperty, static (NotificationTimeViewModel t) => t.Name);
                label.SetBinding(IsEnabledProperty, static (NotificationTimeViewModel t) => t.Enabled);
                return label;
            })
        };
        // Binds the command parameter to the list's own SelectedItem, so SelectCommand receives
        // the chosen NotificationTimeViewModel.
        times.SetBinding(SelectableItemsView.SelectionChangedCommandParameterProperty, new Binding(nameof(CollectionView.SelectedItem), source: times));
        Content = times;
        BindingContext = viewModel;
    }
}
