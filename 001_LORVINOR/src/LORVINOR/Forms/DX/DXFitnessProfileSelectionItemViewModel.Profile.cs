using Serilog;

namespace LORVINOR.Forms.DX;

public partial class DXFitnessProfileSelectionItemViewModel
{
    public string Description { get; set; }

    /// <summary>
    /// The number the choice stands for: where a level's range starts, or a target's exercise category id.
    /// </summary>
    public uint CompletionMetric { get; set; }

    /// <summary>
    /// The level or target the choice stands for.
    /// </summary>
    public object Type { get; set; }

    public bool IsSelected
    {
        get => _selected;
        set
        {
            Selected = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Records a tap on a part of the fitness profile in the app's analytics.
    /// </summary>
    public Task SendClickEvents(string section, string clickText, string action, string category, string screen)
    {
        Log.Information("Analytics click {Section} {ClickText} {Action} {Category} {Screen}", section, clickText, action, category, screen);
        return Task.CompletedTask;
    }
}
