using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;

namespace BradeNor.Media.Core;

static class ServiceProviderExtensions
{
	/// <summary>
	/// The logger of the app's logging for the type; none logs when the app has no logging.
	/// </summary>
	public static ILogger<T> CreateLogger<T>(this IServiceProvider services) =>
		services.GetService<ILoggerFactory>()?.CreateLogger<T>() ?? NullLogger<T>.Instance;
}
