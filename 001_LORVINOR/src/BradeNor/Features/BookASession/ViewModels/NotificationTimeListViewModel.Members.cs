using System.Windows.Input;

namespace BradeNor.Features.BookASession.ViewModels;

public partial class NotificationTimeListViewModel
{
    /// <summary>
    /// Every reminder time, the chosen ones selected; a time further ahead than the class's start is
    /// not offered.
    /// </summary>
    public NotificationTimeListViewModel(NotificationTimeListViewModelParameter parameter) : base(parameter)
    {
        Items = Enum.GetValues<NotificationTimeEnum>().Select(time => new NotificationTimeViewModel(time)).ToList();
        foreach (var item in Items)
        {
            item.Selected = parameter.SelectedTimes.Contains(item.Time);
            item.Enabled = item.TimeInMinutes < parameter.TimeToClassStartInMinutes;
        }
        SelectCommand = new Command<NotificationTimeViewModel>(Select);
    }

    public ICommand SelectCommand { get; }

    /// <summary>
    /// The chosen time ends the page with its minutes; no reminder ends it with none.
    /// </summary>
    void Select(NotificationTimeViewModel item)
    {
        if (item is not { Enabled: true })
            return;
        SetResult(item.TimeInMinutes == 0 ? null : item.TimeInMinutes);
    }
}
