using LORVINOR.Core;
using Microsoft.Extensions.DependencyInjection;

namespace LORVINOR.Forms
{
    /// <summary>
    /// Hands a link handler the app's services.
    /// </summary>
    public interface IConnectionService
    {
        Task<T> GetService<T>();
    }

    public class ConnectionService : IConnectionService
    {
        public Task<T> GetService<T>() => Task.FromResult(MauiProgram.Services.GetService<T>());
    }
}
