namespace LORVINOR.Core.Services.Implementations;

/// <summary>
/// The implementation the debug view models look up by its name (DebugViewModelBase); the app doesn't
/// register it, so their lookup answers null.
/// </summary>
public class HostService : IHostService
{
}
