/*
 * Plain data item pairing display values with a command; each property only stores and returns its
 * backing field, without raising any event.
 */
using System.Windows.Input;
using Microsoft.Maui.Controls;

namespace BradeNor.Workouts;

public partial class WorkoutsMoreItem
{
    private bool _isLocked;
    private ImageSource _iconSource;
    private string _title;
    private ICommand _command;
    private string _automationId;

    public bool IsLocked
    {
        get => _isLocked;
        set => _isLocked = value;
    }

    public ImageSource IconSource
    {
        get => _iconSource;
        set => _iconSource = value;
    }

    public string Title
    {
        get => _title;
        set => _title = value;
    }

    public ICommand Command
    {
        get => _command;
        set => _command = value;
    }

    public string AutomationId
    {
        get => _automationId;
        set => _automationId = value;
    }
}
