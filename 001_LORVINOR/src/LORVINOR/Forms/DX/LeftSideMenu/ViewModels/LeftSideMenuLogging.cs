using BradeNor;
using LORVINOR.Core;
using Serilog;

namespace LORVINOR.Forms.DX.LeftSideMenu.ViewModels
{
    /// <summary>
    /// What the menu logs about the member's taps.
    /// </summary>
    public enum LogAction
    {
        LinkMemberships,
        DayPassBuy,
        MembershipId
    }

    public enum LogEntity
    {
        GrowthEventInMemory
    }

    public static class LogActionExtensions
    {
        public static void LogClick(this LogAction action, string linkedId = null) =>
            Analytics.LogEvent("left_menu_click", ("action", action.ToString()), ("linked_id", linkedId));

        public static string LogClick(this MenuItemViewModel.LinkAction action) => $"left_menu_click:{action}";

        /// <summary>
        /// The logged value of the member's items of that kind (their memberships' barcodes); null when they have none.
        /// </summary>
        public static string LogReturnNull<T>(this LogAction action) where T : UserMembership =>
            DependencyContainer.Resolve<IUserManager>().CurrentUserDetails?.Memberships is { Count: > 0 } memberships
                ? string.Join(",", memberships.Select(m => m.Barcode))
                : null;
    }

    public class LoggingManager
    {
        public static LoggingManager Instance { get; } = new();

        public void LogData(LogEntity entity, string data) => Log.Information("{Entity}: {Data}", entity, data);
    }

    /// <summary>
    /// Keeps the billing entry of the menu in step with the member's balances.
    /// </summary>
    public class BccFactory
    {
        public static BccFactory Instance { get; } = new();

        public event Action<MenuItem> ItemUpdated;

        public void Update(MenuItem item)
        {
            if (item is not null)
                ItemUpdated?.Invoke(item);
        }
    }

    public static class Service
    {
        public static T Get<T>() => DependencyContainer.Resolve<T>();
    }

    /// <summary>
    /// The member's sign-up data at the backend: their profile picture.
    /// </summary>
    public interface ISignUpDataAccessLayer
    {
        Task<ApiResponseBase<byte[]>> GetProfileImageAsync();
    }

    public class SignUpDataAccessLayer(ApiClient api) : ISignUpDataAccessLayer
    {
        public async Task<ApiResponseBase<byte[]>> GetProfileImageAsync() => new() { Model = (await api.GetAsync<byte[]>("profile/image")).Response };
    }

    public class ApiResponseBase<T>
    {
        public T Model { get; set; }
    }

    public static class TaskExtensions
    {
        /// <summary>
        /// Hands the task's result to the handler once it has one; a failure is logged.
        /// </summary>
        public static Task SafeContinueWithMvvmHandler<T>(this Task<T> task, Action<T> handler) =>
            task.ContinueWith(t =>
            {
                if (t.IsFaulted)
                    Log.Error(t.Exception, "Task failed");
                else
                    handler(t.Result);
            });
    }
}
