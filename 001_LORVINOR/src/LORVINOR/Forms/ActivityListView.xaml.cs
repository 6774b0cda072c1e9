/*
 * Scrolls the list to its first bound item when the command runs, using a command that replaces
 * the list's own Command.
 */
using System.Windows.Input;

namespace LORVINOR.Forms;

public partial class ActivityListView : VisibilityStateLayout
{
    public ActivityListView()
    {
        InitializeComponent();
    }

    async void OnScrollToTopCommandAsync()
    {
        // FirstOrDefault gives null on an empty source, and ScrollToPosition.End places the first
        // item at the bottom edge of the viewport.
        ListView.ScrollTo(ListView.ItemsSource.Cast<ActivityLogListItemViewModel>().FirstOrDefault()!, ScrollToPosition.End, animated: false);
    }

    public ICommand ScrollToTopCommand
    {
        // The assigned value is ignored; each assignment installs a new command that runs the
        // scroll.
        set => ListView.Command = new Command(OnScrollToTopCommandAsync);
    }
}
