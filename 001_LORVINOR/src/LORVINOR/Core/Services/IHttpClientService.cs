namespace LORVINOR.Core.Services;

/// <summary>
/// The HTTP client of the debug pages. The debug view models resolve it by the name of its implementation
/// and call none of its members yet.
/// </summary>
public interface IHttpClientService
{
}
