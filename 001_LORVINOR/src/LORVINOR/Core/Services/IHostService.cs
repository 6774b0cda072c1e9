namespace LORVINOR.Core.Services;

/// <summary>
/// The host the debug pages talk to. The debug view models resolve it by the name of its implementation
/// and call none of its members yet.
/// </summary>
public interface IHostService
{
}
