using CommunityToolkit.Mvvm.Input;
using LORVINOR.Core;
using PF.Models.DTO.PFX;
using Serilog;

namespace LORVINOR.Forms
{
    /// <summary>
    /// The parts of the app an intent leads to.
    /// </summary>
    public enum IntentDestinations
    {
        PerksApp
    }

    /// <summary>
    /// The routes of the pages an intent opens.
    /// </summary>
    public static class AppRoutes
    {
        public const string PFXProgramDetails = nameof(PFXProgramDetails);
    }

    /// <summary>
    /// What to open: the destination's page at the route, with the object it shows.
    /// </summary>
    public class Intent
    {
        public Intent(IntentDestinations destination, string route, IntentTypes intentTypes)
        {
            Destination = destination;
            Route = route;
        }

        public IntentDestinations Destination { get; }

        public string Route { get; }

        public object ObjectParameter { get; private set; }

        public void SetObjectParameter(object parameter) => ObjectParameter = parameter;
    }

    /// <summary>
    /// Opens the page an intent leads to; an intent to a page the app has not is logged.
    /// </summary>
    public static class IntentResolver
    {
        public static IAsyncRelayCommand<Intent> ExecuteIntentCommand { get; } = new AsyncRelayCommand<Intent>(ExecuteIntent);

        static Task ExecuteIntent(Intent intent)
        {
            if (intent.Destination == IntentDestinations.PerksApp && intent.Route == AppRoutes.PFXProgramDetails && intent.ObjectParameter is PfxProgram program)
                return new ProgramNavigationService().NavigateToAsync(program);
            Log.Warning("No page for the intent {Destination} {Route}", intent.Destination, intent.Route);
            return Task.CompletedTask;
        }
    }
}
