using Serilog;

namespace LORVINOR.Forms.DX;

public partial class DXFitnessProfileSelectionItemViewModel
{
    /// <summary>
    /// Records a tap on a part of the fitness profile in the app's analytics.
    /// </summary>
    public Task SendClickEvents(string section, string clickText, string action, string category, string screen)
    {
        Log.Information("Analytics click {Section} {ClickText} {Action} {Category} {Screen}", section, clickText, action, category, screen);
        return Task.CompletedTask;
    }
}
