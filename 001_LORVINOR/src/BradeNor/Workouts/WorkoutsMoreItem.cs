using System.Windows.Input;
using Microsoft.Maui.Controls;

namespace BradeNor.Workouts;

/// <summary>
/// Menu entry data; every property is write-only, so values set here cannot be read back through
/// this type.
/// </summary>
public class WorkoutsMoreItem
{
    private bool _isLocked;
    private ImageSource _iconSource;
    private string _title;
    private ICommand _command;
    private string _automationId;

    public bool IsLocked
    {
        set => _isLocked = value;
    }

    public ImageSource IconSource
    {
        set => _iconSource = value;
    }

    public string Title
    {
        set => _title = value;
    }

    public ICommand Command
    {
        set => _command = value;
    }

    public string AutomationId
    {
        set => _automationId = value;
    }
}
